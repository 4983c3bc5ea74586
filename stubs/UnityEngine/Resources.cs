// Stands in for Unity's Resources; it is not Unity. It reads the Resources folder at the project
// root: a .png gives a Sprite, a .wav an AudioClip as long as its header says, any other file a
// TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string root = findRoot (AppContext.BaseDirectory);
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		static string findRoot (string dir)
		{
			string here = Path.Combine (dir, "Resources");
			return Directory.Exists (here) ? here : findRoot (Path.GetDirectoryName (dir.TrimEnd (Path.DirectorySeparatorChar)));
		}

		public static Object Load (string path)
		{
			string dir = Path.Combine (root, Path.GetDirectoryName (path));
			if (!Directory.Exists (dir)) {
				return null;
			}
			string file = Directory.GetFiles (dir, Path.GetFileName (path) + ".*").OrderBy (f => f).FirstOrDefault ();
			return file == null ? null : load (file);
		}

		public static Object Load (string path, Type systemTypeInstance)
		{
			Object o = Load (path);
			return systemTypeInstance.IsInstanceOfType (o) ? o : null;
		}

		public static Object[] LoadAll (string path)
		{
			string dir = Path.Combine (root, path);
			if (!Directory.Exists (dir)) {
				return new Object[0];
			}
			return Directory.GetFiles (dir).OrderBy (f => f).Select (load).ToArray ();
		}

		static Object load (string file)
		{
			if (!loaded.TryGetValue (file, out Object o)) {
				string name = Path.GetFileNameWithoutExtension (file);
				switch (Path.GetExtension (file)) {
				case ".png":
					o = new Sprite { name = name };
					break;
				case ".wav":
					string path = Path.GetRelativePath (root, file);
					o = new AudioClip { name = name, path = path.Substring (0, path.Length - 4), length = wavLength (File.ReadAllBytes (file)) };
					break;
				default:
					o = new TextAsset { name = name, text = File.ReadAllText (file) };
					break;
				}
				loaded [file] = o;
			}
			return o;
		}

		/// <summary>
		/// The data chunk's size over the byte rate of the fmt chunk.
		/// </summary>
		static float wavLength (byte[] wav)
		{
			int byteRate = 0;
			for (int at = 12; at + 8 <= wav.Length; at += 8 + BitConverter.ToInt32 (wav, at + 4)) {
				string id = Encoding.ASCII.GetString (wav, at, 4);
				if (id == "fmt ") {
					byteRate = BitConverter.ToInt32 (wav, at + 16);
				} else if (id == "data") {
					return (float)BitConverter.ToInt32 (wav, at + 4) / byteRate;
				}
			}
			return 0;
		}
	}
}
