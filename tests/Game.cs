using System;
using System.IO;
using TalroDor.social;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts afresh and loads its scene as the example builds it.
public abstract class Game
{
	protected readonly StringWriter output = new StringWriter();

	protected Game()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		LeaderboardManager.LEADERBOARD_INIT_IS_INITIALIZED = false;
		Host.quit = false;
	}

	protected static void Load(string scene, bool mobile = false)
	{
		Program.Register(mobile);
		Application.LoadLevel(scene);
		Program.Run(Program.Step);
	}

	protected static void Run(float seconds) => Program.Run(seconds);

	protected static GameObject Find(string name) => Program.Named(name);

	protected static string Label(string name) => Find(name).GetComponent<Text>().text;

	protected static void Click(string name) => Find(name).GetComponent<Button>().onClick.Invoke();

	protected static void Press(string key) => Program.Press(key);

	protected static void Hold(string key, float seconds) => Program.Press(key, seconds);
}
