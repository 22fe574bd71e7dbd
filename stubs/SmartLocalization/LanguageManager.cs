// Stand-in for SmartLocalization's LanguageManager: reads the language file of a code, one Key=Value a line; it starts in en-US.
using System.Collections.Generic;
using System.IO;
using SmartLocalization.Settings;
using UnityEngine;

namespace SmartLocalization
{
	public class LanguageManager
	{
		static LanguageManager instance;
		readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LanguageManager();
					instance.ChangeLanguage("en-US");
				}
				return instance;
			}
		}

		public string CurrentlyLoadedCulture { get; private set; }

		/// <summary>
		/// Reads a plain Key=Value text file, unlike SmartLocalization, which loads its own
		/// resource files; a missing file leaves the current texts and culture as they were.
		/// </summary>
		public void ChangeLanguage(string languageCode)
		{
			string file = Path.Combine(LocalizationSettings.LanguageFolder, languageCode + ".txt");
			if (!File.Exists(file))
			{
				Debug.Log("[language] no language file for " + languageCode + " in " + LocalizationSettings.LanguageFolder + "; the language stays " + CurrentlyLoadedCulture);
				return;
			}
			texts.Clear();
			foreach (string line in File.ReadAllLines(file))
			{
				int equals = line.IndexOf('=');
				if (equals > 0)
					texts[line.Substring(0, equals)] = line.Substring(equals + 1);
			}
			CurrentlyLoadedCulture = languageCode;
			Debug.Log("[language] " + languageCode);
		}

		public string GetTextValue(string key)
		{
			string text;
			return texts.TryGetValue(key, out text) ? text : null;
		}
	}
}
