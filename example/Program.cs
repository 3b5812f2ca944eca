using System;
using UnityEngine;

// Starts in the level named by the first argument, then runs the commands typed, one a line,
// printing what changed after each. End of input quits, which saves the prefs as Unity does.
public static class Program {
	public static void Main(string[] args) {
		Console.Write(Game.Start(args.Length > 0 ? args[0] : "Boot"));
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(Game.Do(line));
		PlayerPrefs.Save();
	}
}
