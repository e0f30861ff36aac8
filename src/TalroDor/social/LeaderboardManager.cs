using UnityEngine;
using GooglePlayGames;

namespace TalroDor.social
{
	/// <summary>
	/// The leaderboard through Google Play Games. LEADERBOARDID is kept in PlayerPrefs, which LeaderboardInit saves.
	/// </summary>
	public class LeaderboardManager
	{
		public static bool LEADERBOARD_INIT_IS_INITIALIZED;

		public static string LEADERBOARDID
		{
			get { return PlayerPrefs.GetString("LEADERBOARDID"); }
			set { PlayerPrefs.SetString("LEADERBOARDID", value); }
		}

		public static void Init()
		{
			PlayGamesPlatform.Activate();
			PlayGamesPlatform.Instance.Authenticate((bool success) => { });
		}

		public static void ReportScore(int score)
		{
			PlayGamesPlatform.Instance.ReportScore(score, LEADERBOARDID, (bool success) => { });
		}

		public static void ShowLeaderboardUI()
		{
			PlayGamesPlatform.Instance.ShowLeaderboardUI(LEADERBOARDID);
		}
	}
}
