using System;

/// <summary>
/// Starts the game in "StartScene" at level 0 on a screen of 1080 x 1920, or of the two numbers
/// given, with the PlayerPrefs file in the current folder; then plays the commands read from
/// standard input until it ends.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		int width = args.Length == 2 ? int.Parse (args [0]) : 1080;
		int height = args.Length == 2 ? int.Parse (args [1]) : 1920;
		Scenes.Boot (width, height, "PlayerPrefs.txt");
		for (string line; (line = Console.ReadLine ()) != null;) {
			Commands.Run (line);
		}
	}
}
