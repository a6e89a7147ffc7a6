// Stand-in for the outside localization library's LocalizationManager, written fresh: it reads the
// project's language source, Resources/I2Languages.csv beside the build (a term column, then one
// column per language), on first use; the current language starts as the source's first.
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static List<string> languages;
		static Dictionary<string, string[]> terms;
		static string currentLanguage;

		static void Load()
		{
			if (languages != null) return;
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"));
			languages = new List<string>(lines[0].Split(','));
			terms = new Dictionary<string, string[]>();
			for (int i = 1; i < lines.Length; i++)
			{
				string[] cells = lines[i].Split(',');
				terms[cells[0]] = cells;
			}
			currentLanguage = languages[1];
		}

		public static string CurrentLanguage
		{
			get { Load(); return currentLanguage; }
			set { Load(); currentLanguage = value; }
		}

		/// <summary>Whether the language has a column in the source; the two flags change nothing here.</summary>
		public static bool HasLanguage(string language, bool flag1, bool flag2)
		{
			Load();
			return languages.IndexOf(language) > 0;
		}

		/// <summary>The term's text in the current language; the RTL arguments change nothing here.</summary>
		public static string GetTermTranslation(string term, bool fixForRTL, int maxLineLengthForRTL)
		{
			Load();
			return terms.TryGetValue(term, out string[] cells) ? cells[languages.IndexOf(currentLanguage)] : null;
		}
	}
}
