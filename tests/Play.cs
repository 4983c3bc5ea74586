using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as example/ does, on a new PlayerPrefs file unless it restarts, and hears what
/// it prints.
/// </summary>
static class Play
{
	static StringWriter output;
	static string prefs;

	public static void Start (int width = 1080, int height = 1920, bool restart = false)
	{
		CultureInfo.CurrentUICulture = new CultureInfo ("en-US");
		prefs = restart ? prefs : Path.GetTempFileName ();
		output = new StringWriter ();
		Console.SetOut (output);
		Scenes.Boot (width, height, prefs);
	}

	public static void Run (params string[] commands)
	{
		foreach (string c in commands) {
			Commands.Run (c);
		}
	}

	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static string Text (string name)
	{
		return Find<Text> (name).text;
	}

	public static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}

	/// <summary>
	/// Whether the active object under the named parent shows.
	/// </summary>
	public static bool Shown (string parent, string name)
	{
		return Player.liveObjects.Any (o => o.name == name && o.activeInHierarchy && o.transform.parent?.name == parent);
	}

	/// <summary>
	/// The clips played since the last call, in order.
	/// </summary>
	public static string Heard ()
	{
		string[] lines = output.ToString ().Split ('\n');
		output.GetStringBuilder ().Clear ();
		return string.Join (" ", lines.Where (l => l.StartsWith ("play ")).Select (l => l.Substring (5).Trim ()));
	}

	public static string Log ()
	{
		return output.ToString ();
	}
}
