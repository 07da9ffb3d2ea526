using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game: registers the level builders, loads level 0 and plays the commands read from
/// standard input, one a line, until the input ends or the game quits.
/// </summary>
static class Program
{
	static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Levels.Register();
		Application.LoadLevel(0);
		Host.Frame();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Commands.Run(line);
		}
	}
}
