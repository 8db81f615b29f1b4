// The engine host's part, on a console: the two scenes as the editor holds them, frames, the
// printed screen, and taps read from standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Declares the scenes "intro" and "_game" with the engine.
	/// </summary>
	public static void DeclareScenes()
	{
		Engine.scenes["intro"] = () => {
			new GameObject("background").AddComponent<intro>();
			GameObject text = new GameObject("goText");
			text.AddComponent<TextMesh>();
			text.AddComponent<wildcardtext>();
		};
		Engine.scenes["_game"] = () => {
			GameObject mainCamera = new GameObject("Main Camera");
			mainCamera.AddComponent<Camera>();
			mainCamera.AddComponent<AudioSource>();
			new GameObject("GameCamera").AddComponent<Camera>();
			new GameObject("nebular");
			for(int i=0;i<4;i++)
				new GameObject("Sphere"+i).AddComponent<Renderer>();
			GameObject game = new GameObject("game");
			game.AddComponent<gamelogic>();
			game.AddComponent<tools>();
			game.AddComponent<MenuInterface>();
			game.AddComponent<amenu>();
			game.AddComponent<AudioSource>();
		};
	}

	/// <summary>
	/// Starts "intro" and prints the screen every half second for 8 s. Then each line read taps
	/// the first button whose text begins with it ("wait" taps nothing), and 4 s later the screen
	/// is printed.
	/// </summary>
	public static void Main()
	{
		DeclareScenes();
		Engine.Start("intro");
		for(int i=0;i<16;i++)
		{
			Engine.Run(0.5f);
			PrintScreen();
		}
		string line;
		while((line=Console.ReadLine())!=null)
		{
			Console.WriteLine("> "+line);
			if(line!="wait" && !Engine.Tap(line))
				Console.WriteLine("no button begins with \""+line+"\"");
			Engine.Run(4f);
			PrintScreen();
		}
	}

	static void PrintScreen()
	{
		Console.WriteLine("-- "+Time.time.ToString("0.0", CultureInfo.InvariantCulture)+" s, scene "+Engine.scene+" --");
		foreach(string drawn in Engine.screen)
			Console.WriteLine(drawn);
	}
}
