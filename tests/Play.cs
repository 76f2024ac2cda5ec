// Drives the game as the start does: the start's scenes and commands, on a fresh data folder.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// Starts the game on an empty data folder and runs the commands.
	public static void Start(params string[] commands)
	{
		string data = Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName());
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

	public static GameObject Find(string name) => GameObject.Find(name);
}
