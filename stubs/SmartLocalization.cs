// Stands in for the SmartLocalization asset; it is not SmartLocalization. Each language is a plain
// file in Resources/Localization named by its code, a key=value pair a line.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
	public class LanguageManager : MonoBehaviour
	{
		static LanguageManager instance;
		readonly Dictionary<string, string> texts = new Dictionary<string, string> ();

		public event Action<LanguageManager> OnChangeLanguage;

		public static LanguageManager Instance {
			get {
				if (instance == null) {
					instance = new GameObject ("LanguageManager").AddComponent<LanguageManager> ();
				}
				return instance;
			}
		}

		public void ChangeLanguage (string languageCode)
		{
			texts.Clear ();
			var data = (TextAsset)Resources.Load ("Localization/" + languageCode, typeof(TextAsset));
			foreach (string line in data.text.Split ('\n')) {
				string[] pair = line.TrimEnd ('\r').Split ('=', 2);
				if (pair.Length == 2) {
					texts [pair [0]] = pair [1];
				}
			}
			OnChangeLanguage?.Invoke (this);
		}

		public string GetTextValue (string key)
		{
			return texts.TryGetValue (key, out string value) ? value : null;
		}
	}
}
