using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as example/ declares it, each test with a fresh file of saved values.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Program.DeclareScenes();
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
	}

	/// <summary>
	/// Starts at the intro and runs until the game's first screen has faded in.
	/// </summary>
	protected static gamelogic StartGame()
	{
		Engine.Start("intro");
		Engine.Run(4f);
		return GameObject.Find("game").GetComponent<gamelogic>();
	}

	/// <summary>
	/// Taps the first button whose text begins so and runs one frame.
	/// </summary>
	protected static void Tap(string button)
	{
		Assert.True(Engine.Tap(button), "no button " + button + " in " + string.Join(" | ", Engine.screen));
		Engine.Frame();
	}
}
