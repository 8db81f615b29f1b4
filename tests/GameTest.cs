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
	/// Starts the game and a skirmish from the main menu, run until the board has faded in.
	/// </summary>
	protected static gamelogic StartSkirmish()
	{
		gamelogic game = StartGame();
		Tap("Skirmish");
		Engine.Run(2f);
		return game;
	}

	protected static int Card(gamelogic game, string name)
	{
		return game.toolsHelper.Cards.FindIndex(c => c.NewName == name);
	}

	/// <summary>
	/// Puts the card of that name in the player's first slot and shows it.
	/// </summary>
	protected static int Deal(gamelogic game, string name)
	{
		game.handPlayer[0] = Card(game, name);
		Engine.Frame();
		return game.handPlayer[0];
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
