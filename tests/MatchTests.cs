using System.Linq;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class MatchTests : Game
{
	static Rigidbody Body(string name) => Find(name).GetComponent<Rigidbody>();

	[Fact]
	public void GoalCountsOnceThenTheFieldResets()
	{
		Load("match");
		Host.Collide(Find("Ball"), Find("Goal1"));
		// The second contact with the same goal must not count again, so the score stays 1 - 0.
		Host.Collide(Find("Ball"), Find("Goal1"));
		Assert.Equal("Gold: 1 - 0 Pink", Label("Score"));
		foreach (var name in new[] { "Ball", "Car", "AIBot" })
			Find(name).transform.position = new Vector3(3, 3, 3);
		// Everything is moved away first, so the reset is seen in the positions: the ball back at
		// height 0.5, the car at z -20 and the first bot at z 20, with both bodies held kinematic
		// until another second has run.
		Run(3);
		Assert.Equal(0.5f, Find("Ball").transform.position.y);
		Assert.Equal(-20f, Find("Car").transform.position.z);
		Assert.Equal(20f, Find("AIBot").transform.position.z);
		Assert.True(Body("Ball").isKinematic && Body("Car").isKinematic);
		Run(1);
		Assert.False(Body("Ball").isKinematic || Body("Car").isKinematic);
		Host.Collide(Find("Ball"), Find("Goal2"));
		Assert.Equal("Gold: 1 - 1 Pink", Label("Score"));
	}

	[Fact]
	public void HittersKickTheBall()
	{
		Load("match");
		// A quarter turn about y makes the car face +x, so the kick shows up as 200 on x; the bot
		// and wall contacts then leave 400 on z.
		Find("Car").transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Collide(Find("Ball"), Find("Car"));
		Assert.Equal(200f, Body("Ball").velocity.x, 2);
		Host.Collide(Find("Ball"), Find("AIBot"));
		Host.Collide(Find("Ball"), Find("wall"));
		Assert.Equal(400f, Body("Ball").velocity.z, 2);
	}

	[Theory]
	[InlineData("match", "119")]
	[InlineData("freePlay", "9998")]
	public void ClockCountsDownOnceASecond(string scene, string shown)
	{
		Load(scene);
		// One second is 50 frames, enough for one tick of the clock in either scene.
		Run(1);
		Assert.Equal(shown, Label("clock"));
		Assert.Equal(1, PlayerPrefs.GetInt("winner"));
	}

	[Theory]
	[InlineData(1, 1, "DRAW!", 2, 1, 1, "GAME DRAWN")]
	[InlineData(2, 1, "WINNER!", 3, 3, 10, "GAME WON")]
	[InlineData(0, 1, "LOSER!", 1, -3, -1, "GAME LOST")]
	public void ResultFollowsTheScore(int gold, int pink, string shown, int winner, int least, int most, string popup)
	{
		// The rank is preset so that its change can be bounded: a draw adds 1, a win adds 3 to 10,
		// and a loss takes 1 to 3.
		PlayerPrefs.SetInt("rank", 20);
		Load("match");
		var score = Find("Score").GetComponent<scoreScript>();
		(score.redScore, score.blueScore, score.timer) = (gold, pink, 1);
		Run(1);
		Assert.Equal(shown, Label("clock"));
		Assert.Equal(winner, PlayerPrefs.GetInt("winner"));
		Assert.InRange(PlayerPrefs.GetInt("rank") - 20, least, most);
		// About two more seconds bring the game back to the menu, where the result popup shows.
		Run(2.1f);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.StartsWith(popup, Label("result"));
	}

	[Fact]
	public void CarJumpsTwiceAtMostUntilBackOnTheGround()
	{
		Load("match");
		// At height 1 the car is off the ground, so of three presses only two jump, 5 each, giving
		// 10; back at height 0 one more jump adds 5, giving 15.
		Find("Car").transform.position = new Vector3(0, 1, -20);
		for (int i = 0; i < 3; i++)
			Press("mouse 0");
		Assert.Equal(10f, Body("Car").velocity.y);
		Find("Car").transform.position = new Vector3(0, 0, -20);
		Press("mouse 0");
		Assert.Equal(15f, Body("Car").velocity.y);
	}

	[Fact]
	public void MobileJumpButtonJumps()
	{
		Load("match", true);
		// The button only sets a PlayerPrefs flag, so frames must run before the car jumps.
		Click("jump");
		Run(0.2f);
		Assert.Equal(5f, Body("Car").velocity.y);
	}

	[Fact]
	public void RightMouseButtonBoostsWithFlames()
	{
		Load("match");
		// Host.Hold keeps the button down across the run, unlike Press, which releases it after
		// one frame.
		Host.Hold("mouse 1");
		Run(0.1f);
		Assert.True(Find("flames").activeSelf);
		Assert.True(Body("Car").velocity.z > 0);
		Assert.NotEqual("Boost: 150", Label("boostTxt"));
		Host.Release("mouse 1");
		Run(Program.Step);
		Assert.False(Find("flames").activeSelf);
	}

	[Fact]
	public void MobileBoostButtonBoostsWhileBoostLasts()
	{
		Load("match", true);
		Click("boost down");
		Run(0.5f);
		Assert.True(Find("flames").activeSelf);
		Assert.True(Body("Car").velocity.z > 0);
		Assert.NotEqual("Boost: 150", Label("boostTxt"));
		// Boost starts at 150 and is used up within the next 3 s, after which the flames go out
		// even though the button is still down.
		Run(3);
		Assert.Equal("Boost: 0", Label("boostTxt"));
		Assert.False(Find("flames").activeSelf);
	}

	[Fact]
	public void BoostPadGivesTheCarBoostAndComesBack()
	{
		Load("match");
		var pad = Find("boostPad");
		// Contact with a bot also takes the pad: it is hidden and its collider disabled.
		Host.Collide(Find("AIBot"), pad);
		Assert.False(pad.GetComponent<MeshRenderer>().enabled || pad.GetComponent<BoxCollider>().enabled);
		Run(20);
		// This contact is delivered only if the pad came back within the 20 s, since a disabled
		// collider blocks it; it raises boost from 150 to 300.
		Host.Collide(Find("Car"), pad);
		Assert.Equal("Boost: 300", Label("boostTxt"));
		Assert.False(pad.GetComponent<MeshRenderer>().enabled);
		Run(20);
		Assert.True(pad.GetComponent<MeshRenderer>().enabled && pad.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void CarTurnsInTheAirOrWithShiftAndFlipResetsIt()
	{
		Load("match");
		// On the ground, steering alone does not turn the car; with left shift, one second turns
		// it 90°.
		Hold("d", 1);
		Assert.Equal(0f, Find("Car").transform.eulerAngles.y);
		Host.Hold("left shift");
		Hold("d", 1);
		Host.Release("left shift");
		Assert.Equal(90f, Find("Car").transform.eulerAngles.y, 0);
		Find("Car").transform.position = new Vector3(0, 1, -20);
		// At height 1 the car is airborne, and half a second of w pitches it 45°, that is 90° a
		// second.
		Hold("w", 0.5f);
		Assert.Equal(45f, Find("Car").transform.eulerAngles.x, 0);
		Click("flip");
		Run(0.5f);
		Assert.Equal(Vector3.up, Find("Car").transform.up);
	}

	[Fact]
	public void RotateScriptTurnsByKeys()
	{
		Load("match");
		Hold("a", 1);
		// Turning left for one second at 90° a second gives -90°, which the Euler angles wrap to
		// 270°.
		Assert.Equal(270f, Find("turntable").transform.eulerAngles.y, 0);
	}

	[Fact]
	public void SideCamerasShowWhileQOrEIsHeld()
	{
		Load("match");
		Host.Hold("q");
		// A camera swap needs one frame after the key changes.
		Run(Program.Step);
		Assert.True(Find("leftCamera").activeSelf && !Find("mainCamera").activeSelf);
		Host.Release("q");
		Run(Program.Step);
		Assert.True(Find("mainCamera").activeSelf && !Find("leftCamera").activeSelf);
		Host.Hold("e");
		Run(Program.Step);
		Assert.True(Find("rightCamera").activeSelf && !Find("mainCamera").activeSelf);
		Host.Release("e");
	}

	[Fact]
	public void CameraFollowsBehindAndAboveItsTarget()
	{
		Load("match");
		Run(3);
		var camera = Find("mainCamera").transform;
		// Once settled, the camera sits 10 behind the car at z -20 and 5 above it, and looks at
		// the car within a degree.
		Assert.Equal(-30f, camera.position.z, 1);
		Assert.Equal(5f, camera.position.y, 1);
		Assert.True(Vector3.Angle(camera.forward, Find("Car").transform.position - camera.position) < 1);
		// With no target the camera must stay where it was put.
		Find("mainCamera").GetComponent<SmoothFollow>().target = null;
		camera.position = new Vector3(1, 1, 1);
		Run(0.1f);
		Assert.Equal(new Vector3(1, 1, 1), camera.position);
	}

	[Fact]
	public void SpotlightTurnsTowardTheBall()
	{
		Load("match");
		Run(5);
		// The spotlight starts 10 above the ball, so after turning toward it the light points
		// almost straight down.
		Assert.True(Find("spotlight").transform.forward.y < -0.99f);
	}

	[Fact]
	public void BotsDriveAndReverseAndSwitchWhenTheAngleGrew()
	{
		Load("match");
		var bot = Find("AIBot");
		var control = bot.GetComponent<botControl>();
		Run(0.5f);
		float speed = Body("AIBot").velocity.z;
		Assert.True(speed > 0);
		// reverser is sent by name, as a script would send it; the reversal lowers the forward
		// speed and ends within a second.
		bot.SendMessage("reverser");
		Run(0.5f);
		Assert.True(Body("AIBot").velocity.z < speed);
		Run(1);
		Assert.False(control.reverse);
		control.switchDirection();
		Assert.True(control.left);
		// A larger angle keeps the bot turning left; an angle of 0 switches it back.
		control.checkAngleIncrease(180);
		Run(1.5f);
		Assert.True(control.left);
		control.checkAngleIncrease(0);
		Run(1.5f);
		Assert.False(control.left);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void DesktopControlsHideOnMobile(bool mobile)
	{
		Load("match", mobile);
		// The desktop controls stay active only when the build is not mobile.
		Assert.Equal(!mobile, Find("desktopControls").activeSelf);
	}

	[Fact]
	public void GoalMessageBoardCountsAndClears()
	{
		Load("match");
		// The goal messages are sent by name to the score label; after both, the score reads "1 -
		// 1", and the message clears within 3 s.
		Find("teamScore").SendMessage("team1goal");
		Assert.Equal("Team 1 scored!", Label("messageDisplay"));
		Find("teamScore").SendMessage("team2goal");
		Assert.Equal("1 - 1", Label("teamScore"));
		Assert.Equal("Team 2 scored!", Label("messageDisplay"));
		Run(3);
		Assert.Equal("", Label("messageDisplay"));
	}
}
