// The start: dotnet run --project example -- GAME STORE INPUT [URL], then one command a line (see Host.cs).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string game = args.Length > 0 ? args[0] : "b01";
		string store = args.Length > 1 ? args[1] : "google";
		string input = args.Length > 2 ? args[2] : "touch";
		if (Scenes.Puzzles(game) == 0 || Array.IndexOf(new[] { "google", "amazon", "fuhu" }, store) < 0 || (input != "touch" && input != "mouse" && (input != "web" || args.Length < 4)))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- [b01|c01|d01|e01|f01|g01] [google|amazon|fuhu] [touch|mouse|web URL]");
			return 2;
		}
		Host.Start(game, store, input, args.Length > 3 ? args[3] : null);
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			Host.Do(line);
		}
		return 0;
	}
}
