/*
 * Tests for the menu and transition scenes, run through the inherited Game helpers. Each test
 * seeds PlayerPrefs, loads a scene with Load, drives it with Click, Press or Run, then asserts on
 * found objects, label text, the captured output or Host state. The "winner" pref carries a match
 * result into the menu, and tests expect it reset to 0 once shown. Run(Program.Step) advances one
 * step, which is needed where an effect such as a scene load lands after the click.
 */
using System.Linq;
using TalroDor.social;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	/// <summary>
	/// Winner 0 means no result, so there is no popup and the result object is inactive; 1, 2 and 3
	/// map to lost, drawn and won. StartsWith lets the label carry more text after the heading.
	/// </summary>
	[Theory]
	[InlineData(0, null)]
	[InlineData(1, "GAME LOST")]
	[InlineData(2, "GAME DRAWN")]
	[InlineData(3, "GAME WON")]
	public void ResultPopupShowsTheResultOnce(int winner, string shown)
	{
		PlayerPrefs.SetInt("winner", winner);
		Load("menu");
		if (shown == null)
		{
			Assert.Null(Find("popup"));
			Assert.False(Find("result").activeSelf);
		}
		else
			Assert.StartsWith(shown, Label("result"));
		// The pref is cleared in every case, so a result shows only once.
		Assert.Equal(0, PlayerPrefs.GetInt("winner"));
	}

	[Fact]
	public void CloseButtonRemovesThePopup()
	{
		PlayerPrefs.SetInt("winner", 3);
		Load("menu");
		Click("close");
		Assert.Null(Find("popup"));
		Assert.False(Find("close").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("winner"));
	}

	[Fact]
	public void RankLabelShowsTheSavedRank()
	{
		PlayerPrefs.SetInt("rank", 7);
		Load("menu");
		Assert.Equal("Rank: \n7", Label("rank"));
	}

	[Fact]
	public void LevelButtonsLoadTheirScenes()
	{
		Load("menu");
		Click("1v1");
		Run(Program.Step);
		Assert.Equal("match", Application.loadedLevelName);
		Assert.Single(Host.Objects, o => o.name == "AIBot" && o.activeSelf);
		Load("menu");
		Click("play");
		Run(Program.Step);
		// "play" starts a match with five active AIBot objects, where "1v1" gives one.
		Assert.Equal(5, Host.Objects.Count(o => o.name == "AIBot" && o.activeSelf));
		Load("menu");
		var rank = Find("rank");
		Click("reload");
		Run(Program.Step);
		// NotSame shows the reload built a fresh rank object.
		Assert.NotSame(rank, Find("rank"));
	}

	[Fact]
	public void RateOpensTheStore()
	{
		Load("menu");
		Click("rate");
		Assert.Contains("Open URL: https://itunes.apple.com/", output.ToString());
	}

	[Fact]
	public void LeaderboardIsSetUpOnceAFrameAfterStart()
	{
		Load("menu");
		Run(Program.Step);
		Assert.Equal("CgkI_android_board", LeaderboardManager.LEADERBOARDID);
		Run(Program.Step);
		// The setup object is gone after the second step, so setup runs once.
		Assert.Null(Find("leaderboardInit"));
		Load("menu");
		Run(0.1f);
		// Loading the menu again must not sign the player in a second time.
		Assert.Single(output.ToString().Split('\n'), l => l.Contains("player signed in"));
	}

	[Fact]
	public void PostedScoreShowsOnTheOpenedLeaderboard()
	{
		Load("menu");
		Run(0.1f);
		Click("post score");
		Click("leaderboard");
		Assert.Contains("Leaderboard CgkI_android_board: 10", output.ToString());
	}

	[Fact]
	public void LeaderboardButtonShowsItsAndroidText()
	{
		Load("menu");
		Assert.Equal("Open Leaderboard", Label("leaderboard"));
	}

	[Fact]
	public void MenuShowsAnInterstitial()
	{
		Load("menu");
		Assert.Contains("Chartboost interstitial at Home Screen", output.ToString());
	}

	[Fact]
	public void BackKeyShowsTheExitAdThenQuits()
	{
		Load("menu");
		Press("escape");
		Assert.Contains("StartApp exit ad shown", output.ToString());
		// The first escape only shows the exit ad; the second quits.
		Assert.False(Host.quit);
		Press("escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void ShowcaseTurnsTwentyDegreesASecond()
	{
		Load("menu");
		float y = Find("showcase").transform.eulerAngles.y;
		Run(1);
		// The check is to one decimal place. For example, a start of 10 expects (10 + 340) % 360 =
		// 350, a turn of 20 degrees in the negative direction over one second.
		Assert.Equal((y + 340) % 360, Find("showcase").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void TransitionClearsTheResultAndLoadsTheMenu()
	{
		Load("transition");
		// The pref is set after the scene loads, so the clearing must happen while the scene runs.
		PlayerPrefs.SetInt("winner", 3);
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("winner"));
		Run(Program.Step);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
