// Drives the game as the start does: the start's scenes and commands, on a fresh data folder.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static string data;

	// Starts the game on an empty data folder and runs the commands.
	public static void Start(params string[] commands)
	{
		data = Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName());
		Again(commands);
	}

	// Starts the game again on the same data folder, as the player's next launch.
	public static void Again(params string[] commands)
	{
		Program.Start(data);
		Run(commands);
	}

	public static void Run(params string[] commands)
	{
		foreach (string c in commands) Program.Run(c);
	}

	// Boots to the menu (scene 2).
	public static void Menu(params string[] commands)
	{
		Start("wait 4");
		Run(commands);
	}

	// Boots to the menu on a fresh data folder that already holds this saved progress.
	public static void MenuWith(params (string key, int value)[] saved)
	{
		Start();
		foreach ((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
		Run("wait 4");
	}

	// Into level n as a player gets there: a new launch (the game's statics at their defaults, and the five with
	// other initial values as declared) with progress up to level n - 1 and this saved progress; the garage, Ride,
	// mode 1, Select, a tap on marker n.
	public static void Level(int n, params (string key, int value)[] saved)
	{
		const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(statics))
				if (!f.IsInitOnly && !f.IsLiteral && !t.ContainsGenericParameters) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		typeof(GameManager).GetField("ischance", statics).SetValue(null, 2);
		GameManager.star = 3;
		MainMenu.musiconoff = MainMenu.soundonoff = MainMenu.isLaunch = Motorcycle_Controller.isControllable = true;
		Start();
		PlayerPrefs.SetInt("Levels", n - 1);
		foreach ((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
		Run("wait 4", "click Play", "click Ride", "click Mode1", "click Select", "wait 1", "tap " + n, "wait 2.5");
	}

	public static GameObject Find(string name) => GameObject.Find(name);
}
