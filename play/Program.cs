/*
 * Runs the game as a text session. Engine output goes to the console, and a GameScene is built,
 * woken and given one wait of Engine.step. Standard input is then read line by line, and each
 * command is echoed and passed to Run, which returns null on success or an error message.
 */
using System;
using System.Globalization;
using UnityEngine;

// Starts SuperBasket3D: builds the scene, wakes it and reads commands from standard input, one a line.
public static class Program
{
	public static void Main()
	{
		Engine.output = Console.WriteLine;
		var game = new GameScene();
		game.Wake();
		game.Wait(Engine.step);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
			// gaps, so "tap   10 20" gives the three words tap, 10 and 20.
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			string error = Run(game, words);
			if (error != null) Console.WriteLine("error: " + error);
		}
	}

	static string Run(GameScene game, string[] words)
	{
		float x, y;
		switch (words[0])
		{
			case "click":
				return words.Length == 2 ? game.Click(words[1]) : "usage: click NAME";
			case "tap":
				if (words.Length != 3 || !Number(words[1], out x) || !Number(words[2], out y)) return "usage: tap X Y";
				game.Tap(x, y);
				return null;
			case "wait":
				// A negative or unparsable duration is refused before the scene is touched.
				if (words.Length != 2 || !Number(words[1], out x) || x < 0f) return "usage: wait SECONDS";
				game.Wait(x);
				return null;
			case "basket":
				return game.Basket();
			case "look":
				foreach (string seen in game.Look()) Console.WriteLine("  " + seen);
				return null;
			default:
				return "unknown command " + words[0] + " (click NAME, tap X Y, wait SECONDS, basket, look)";
		}
	}

	static bool Number(string text, out float value)
	{
		// The invariant culture makes "0.5" parse the same on every machine locale, and Float also
		// accepts a sign and an exponent such as 1e-1.
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
