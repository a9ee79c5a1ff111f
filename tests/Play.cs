using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start (example/) as a person would, on a PlayerPrefs file of its own.</summary>
static class Play
{
	public static StringWriter Out = new StringWriter();

	/// <summary>Starts the program; a fresh PlayerPrefs file unless one is kept from before.</summary>
	public static void Boot(bool keepPrefs = false, string language = "en_US.UTF-8")
	{
		string path = Path.Combine(Path.GetTempPath(), "tests.prefs");
		if (!keepPrefs) File.Delete(path);
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", path);
		Environment.SetEnvironmentVariable("LC_ALL", language);
		Out = new StringWriter();
		Console.SetOut(Out);
		Program.Boot();
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Program.Run(command);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Get<TextMesh>(name).text; }

	public static string Material(string name) { return Get<Renderer>(name).material.name; }

	public static string Texture(string name) { return Get<GUITexture>(name).texture.name; }

	/// <summary>The clips this object's AudioSource was asked to play.</summary>
	public static string[] Played(string name) { return Get<AudioSource>(name).played.Select(c => c.name).ToArray(); }

	/// <summary>
	/// A new game from Home: the board, then the seats, one letter a colour: P player, C computer,
	/// A absent.
	/// </summary>
	public static void NewGame(int board, string seats = "PPAA")
	{
		Run("click BtnNew", "click BtnStage" + board);
		string[] names = { "BtnNumPlayerY", "BtnNumPlayerG", "BtnNumPlayerR", "BtnNumPlayerB" };
		for (int i = 0; i < 4; i++)
		{
			// Yellow starts as player, the rest as computer; each click: player, computer, absent.
			int from = i == 0 ? 0 : 1, to = "PCA".IndexOf(seats[i]);
			for (int c = 0; c < (to - from + 3) % 3; c++) Run("click " + names[i]);
		}
		Run("click BtnStartGame", "wait 1.5");
		Assert.Equal("Stage" + board, Application.loadedLevelName);
	}

	/// <summary>
	/// A saved game, opened with Continue: each colour's six slots (who plays it, four step
	/// indexes, its rank), saved as HomeScript saves a new game.
	/// </summary>
	public static void Continue(int board, string active, int[] y, int[] g, int[] r, int[] b, params int[] diceFaces)
	{
		Boot();
		Run("click BtnNew", "click BtnStage" + board);
		HomeScript.activePlayer = active;
		HomeScript.playerYStepIndex = y;
		HomeScript.playerGStepIndex = g;
		HomeScript.playerRStepIndex = r;
		HomeScript.playerBStepIndex = b;
		HomeScript.diceToLaunchArray = diceFaces.Length > 0 ? diceFaces : new[] { 0, 0, 0, 0, 0, 6 };
		Get<HomeScript>("Scripts").SaveData();
		Run("click BtnContinue", "wait 1.5");
		Assert.Equal("Stage" + board, Application.loadedLevelName);
	}

	/// <summary>The six slots of a colour that no one plays.</summary>
	public static readonly int[] Absent = new int[6];

	public static FlowControl Flow { get { return Get<FlowControl>("Scripts"); } }

	/// <summary>A die face, as DiceScript hands it on once the die has landed, then the wait.</summary>
	public static void Roll(int face, float seconds = 3)
	{
		GameData.status = "dice rolling";
		Flow.StartCoroutine(Flow.DiceOut(face));
		Run("wait " + seconds);
	}

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Vector3 d = expected - actual;
		Assert.True(Vector3.Dot(d, d) < 1e-4, expected + " != " + actual);
	}

	public static PlayerScript Token(string name) { return Get<PlayerScript>(name); }
}
