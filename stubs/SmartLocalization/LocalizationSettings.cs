// Stand-in for SmartLocalization's settings: the folder that holds the language files, CODE.txt each.
using System;
using System.IO;

namespace SmartLocalization.Settings
{
	public static class LocalizationSettings
	{
		public static string LanguageFolder = Path.Combine(AppContext.BaseDirectory, "Localization");
	}
}
