// The engine's part on the stand-in engine: builds the game's scenes from the real classes, with their inspector
// fields set as a scene would, starts at "menu", runs frames and takes typed commands, one a line.
// Started with any argument, it is the mobile build.
using System;
using System.Collections.Generic;
using System.Linq;
using TalroDor.social;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Holds the console side of the run: shown and scene remember what Run last printed, so each scene
/// change and each label change is printed once.
/// </summary>
public static class Program
{
	/// <summary>
	/// One frame's length in seconds; Run turns a duration into Math.Round(seconds / Step) frames,
	/// so "run 1" gives 50 frames and "run 0.01" gives round(0.5) = 0 frames, because Math.Round
	/// rounds halves to even.
	/// </summary>
	public const float Step = 0.02f;
	/// <summary>
	/// Last printed text of each label; a label not yet seen counts as empty, so a label whose text
	/// is still empty is never printed.
	/// </summary>
	static readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
	static string scene;

	public static void Main(string[] args)
	{
		// Any argument at all makes the match scenes mobile; the scene list must be registered
		// before the first load looks its name up.
		Register(args.Length > 0);
		// LoadLevel only marks the scene as pending; the single frame run next builds it, wakes
		// and starts its behaviours and prints its name.
		Application.LoadLevel("menu");
		Run(Step);
		string line;
		// Stops at end of input or once a script has called Application.Quit, which sets
		// Host.quit; a failing command prints an error and the loop goes on.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			try
			{
				Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				// Scripts are called through reflection, which wraps their exceptions, so the
				// inner exception's message is the script's own.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		if (Host.quit)
			Console.WriteLine("The game quit.");
	}

	/// <summary>
	/// Runs one command line already split into words; cases that end with break fall to the
	/// closing check, which reports a missing object, while run, press, hold, release and unknown
	/// commands return before it.
	/// </summary>
	static void Command(string[] words)
	{
		// Everything after the verb, rejoined with single spaces, so names with spaces such as
		// "left shift" or "free play" can be given.
		string rest = string.Join(" ", words.Skip(1));
		// The object named by the second word, looked up before the verb is known; Named also
		// finds inactive objects and, among objects sharing a name, the first one built.
		GameObject o = words.Length > 1 ? Named(words[1]) : null;
		switch (words.FirstOrDefault())
		{
			case null:
				return;
			case "run":
				Run(float.Parse(rest));
				return;
			case "press":
				Press(rest);
				return;
			case "hold":
				Host.Hold(rest);
				return;
			case "release":
				Host.Release(rest);
				return;
			case "click":
				// A click matches the whole rest as a name and needs an active object with a
				// Button, so an inactive button counts as missing and nothing is invoked.
				o = Host.Objects.Find(g => g.name == rest && g.activeSelf && g.GetComponent<Button>() != null);
				o?.GetComponent<Button>().onClick.Invoke();
				break;
			// A guard that fails, such as collide with one name, falls through to default and
			// prints the line as unknown.
			case "collide" when words.Length == 3:
				var other = Named(words[2]);
				// An unknown second name is reported here; an unknown first name is reported by
				// the closing check.
				if (other == null)
					Console.WriteLine("no object: " + words[2]);
				else if (o != null)
					Host.Collide(o, other);
				break;
			case "place" when words.Length == 5:
				if (o != null)
					o.transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				break;
			case "call" when words.Length >= 3:
				// The optional fourth word is parsed as a float and passed as the only argument;
				// without it the method is called with none, on every behaviour of the object that
				// has it.
				o?.SendMessage(words[2], words.Length > 3 ? float.Parse(words[3]) : null);
				break;
			case "show" when words.Length == 2:
				// Prints every object of that name, so "show AIBot" lists all five bots; hidden
				// means a disabled MeshRenderer, and the velocity is blank when there is no
				// Rigidbody.
				foreach (var g in Host.Objects.Where(g => g.name == words[1]))
					Console.WriteLine($"{g.name}: {(g.activeSelf ? "active" : "inactive")}{(g.GetComponent<MeshRenderer>() is { enabled: false } ? ", hidden" : "")}, position {g.transform.position}, rotation {g.transform.eulerAngles}, velocity {g.GetComponent<Rigidbody>()?.velocity}");
				break;
			default:
				Console.WriteLine("unknown command: " + string.Join(" ", words));
				return;
		}
		if (o == null)
			Console.WriteLine("no object: " + (words[0] == "click" ? rest : words[1]));
	}

	// Runs frames for the given seconds and prints what a player would see: scene loads and label texts.
	public static void Run(float seconds)
	{
		// The loop stops early once the game has quit, so frames after an Application.Quit are not
		// run.
		for (int i = 0; i < Math.Round(seconds / Step) && !Host.quit; i++)
		{
			Host.Frame(Step);
			// Checked after the frame, because a load asked for by LoadLevel happens at the start
			// of the next Frame.
			if (scene != Application.loadedLevelName)
			{
				scene = Application.loadedLevelName;
				// Clearing drops the labels of the destroyed scene, so the new scene's labels
				// print from scratch.
				shown.Clear();
				Console.WriteLine("Scene: " + scene);
			}
			// Only active objects' labels are read; a label hidden and later shown again prints
			// only if its text changed meanwhile.
			foreach (var t in Host.Objects.Where(g => g.activeSelf).Select(g => g.GetComponent<Text>()).Where(t => t != null))
			{
				if (shown.GetValueOrDefault(t, "") != t.text)
					Console.WriteLine($"[{t.name}] {t.text}");
				shown[t] = t.text;
			}
		}
	}

	// An object of the scene by name, active or not.
	public static GameObject Named(string name) => Host.Objects.Find(g => g.name == name);

	// A key or mouse button held for the given seconds, one frame by default, and released in the next frame.
	public static void Press(string key, float seconds = Step)
	{
		// Hold marks the key both held and just pressed; the pressed mark lasts only the first
		// frame, and the frame after Release is the one in which the key reads as just released.
		Host.Hold(key);
		Run(seconds);
		Host.Release(key);
		Run(Step);
	}

	// The scenes in build order: "menu" is build scene 0.
	public static void Register(bool mobile)
	{
		// Clearing first lets tests call Register again before each load without adding the scenes
		// twice.
		Host.Scenes.Clear();
		// The list position is the build index that SceneManager.LoadScene uses, so this order
		// must stay.
		Host.Scenes.Add(("menu", Menu));
		// match and freePlay are built by the same method; only Application.loadedLevelName tells
		// the scripts which one is loaded.
		Host.Scenes.Add(("match", () => Match(mobile)));
		Host.Scenes.Add(("freePlay", () => Match(mobile)));
		Host.Scenes.Add(("transition", () => Make("transition").AddComponent<trans>()));
	}

	static void Menu()
	{
		// The popup object is shared: the result label gets it as parentObj and the close button's
		// clicker gets it as myself.
		var popup = Make("popup");
		Label("result").AddComponent<changeText>().parentObj = popup;
		Clicker("close", c => c.destroyObj()).myself = popup;
		Label("rank").AddComponent<rankTextChange>();
		Clicker("play", c => c.changeLevel("match"));
		Clicker("free play", c => c.changeLevel("freePlay"));
		Clicker("1v1", c => c.changeLevelONEVONE("match"));
		Clicker("rate", c => c.rate());
		Button("post score").AddComponent<PostScore>();
		var leaderboard = Button("leaderboard");
		leaderboard.AddComponent<Text>();
		leaderboard.AddComponent<SetText>();
		leaderboard.AddComponent<OpenLeaderboard>();
		Button("reload").AddComponent<ReloadScene>();
		// The leaderboard ids asset is made in code, as a project asset would be, and only the
		// Android id is filled.
		var ids = ScriptableObject.CreateInstance<LEADERBOARDIDS>();
		ids.LEADERBOARDID_ANDROID = "CgkI_android_board";
		Make("leaderboardInit").AddComponent<LeaderboardInit>().leaderboardIds = ids;
		var manager = Make("menuManager");
		manager.AddComponent<menuonlly>();
		manager.AddComponent<chartboostPlay>();
		manager.AddComponent<StartAppBackPlugin>();
		Make("showcase").AddComponent<simplerotation>();
	}

	/// <summary>
	/// Runs inside Host.Load while building is set, so no Awake runs until the whole scene exists
	/// and every reference set below is already in place.
	/// </summary>
	static void Match(bool mobile)
	{
		Make("floor").tag = "floor";
		Make("Goal1", 0, 0, 50);
		Make("Goal2", 0, 0, -50);
		Make("wall", 40, 0, 0);
		var clock = Label("clock");
		Label("Score").AddComponent<scoreScript>().countdownTimer = clock;
		Label("boostTxt").AddComponent<boosttext>();
		var ball = Make("Ball", 0, 0.5f, 0);
		ball.AddComponent<Rigidbody>();
		var ballScript = ball.AddComponent<ballCollider>();
		var car = ballScript.player = Make("Car", 0, 0, -20);
		car.AddComponent<Rigidbody>();
		var player = car.AddComponent<forcee>();
		player.mobile = mobile;
		player.thrust = 5;
		player.roteSpeed = 90;
		player.maincamera = Make("mainCamera");
		player.maincamera.AddComponent<SmoothFollow>().target = car.transform;
		player.leftcamera = Make("leftCamera");
		player.rightcamera = Make("rightCamera");
		// The side cameras start inactive, so their behaviours get Awake only when a script
		// activates them.
		player.leftcamera.SetActive(false);
		player.rightcamera.SetActive(false);
		player.forcer = Make("forcer");
		player.boostFlames = Make("flames");
		// Five bots at x = -20, -10, 0, 10 and 20, all named AIBot; lookups by name return
		// bots[0], the only one without onevonedelete.
		var bots = new GameObject[5];
		for (int i = 0; i < bots.Length; i++)
		{
			bots[i] = Make("AIBot", 10 * i - 20, 0, 20);
			bots[i].AddComponent<Rigidbody>();
			bots[i].AddComponent<CarController>();
			bots[i].AddComponent<botControl>();
			bots[i].AddComponent<restarter>();
			if (i > 0)
				bots[i].AddComponent<onevonedelete>();
		}
		(ballScript.bot1, ballScript.bot2, ballScript.bot3, ballScript.bot4, ballScript.bot5) = (bots[0], bots[1], bots[2], bots[3], bots[4]);
		// The pad's BoxCollider and MeshRenderer are what Host.Collide and the show command check;
		// while the collider is disabled, collisions with the pad go unreported.
		var pad = Make("boostPad", 10, 0, 0);
		pad.AddComponent<BoxCollider>();
		pad.AddComponent<MeshRenderer>();
		pad.AddComponent<boostCollider>();
		var spotlight = Make("spotlight", 0, 10, 0).AddComponent<lookatBall>();
		spotlight.Target = ball.transform;
		spotlight.RotationSpeed = 2;
		Make("turntable").AddComponent<rotateScript>().roteSpeed = 90;
		var touch = Make("mobileButtons").AddComponent<mobileButtons>();
		// The touch buttons call mobileButtons directly, and its handlers only set PlayerPrefs
		// flags for the car's script to read.
		Button("jump", touch.jump);
		Button("boost down", touch.boostPressed);
		Button("boost up", touch.boostReleased);
		Button("flip", touch.flip);
		Make("desktopControls").AddComponent<mobileCheck>().mobile = mobile;
		Label("teamScore").AddComponent<updateScore>();
		Label("messageDisplay").AddComponent<scoreMessage>();
		Clicker("leave", c => c.changeLevel("transition"));
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		// The constructor registers the object in Host.Objects and gives it a Transform, so every
		// object made here belongs to the current scene.
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Label(string name)
	{
		var o = Make(name);
		o.AddComponent<Text>();
		return o;
	}

	static GameObject Button(string name, UnityAction onClick = null)
	{
		var o = Make(name);
		var button = o.AddComponent<Button>();
		if (onClick != null)
			button.onClick.AddListener(onClick);
		return o;
	}

	static clicker Clicker(string name, Action<clicker> onClick)
	{
		// Wires the click to onClick with this clicker, so each menu action runs through that
		// clicker's own method.
		var c = Button(name).AddComponent<clicker>();
		c.GetComponent<Button>().onClick.AddListener(() => onClick(c));
		return c;
	}
}
