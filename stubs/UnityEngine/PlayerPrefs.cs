// Stands in for Unity's PlayerPrefs; it is not Unity. The values are kept in a plain file, a key and
// its value a line, whose path the host sets, so they outlive a restart as on a device.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static string filePath {
			get { return file; }
			set {
				file = value;
				values = File.Exists (file)
					? File.ReadLines (file).Select (l => l.Split ('=', 2)).ToDictionary (p => p [0], p => p [1])
					: new Dictionary<string, string> ();
			}
		}

		public static int GetInt (string key, int defaultValue)
		{
			return values.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static string GetString (string key, string defaultValue)
		{
			return values.TryGetValue (key, out string v) ? v : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			if (file != null) {
				File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
			}
		}
	}
}
