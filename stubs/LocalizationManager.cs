// Replacement for I2 Localization's LocalizationManager: only the calls the game makes. Terms come
// from the project's own Resources/I2Languages.csv (header "Key,English [en],Chinese [zh-CN]").
// Not I2's code.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static List<string[]> rows = parse(Resources.Load<TextAsset>("I2Languages").text);
		static string[] languages = rows[0].Skip(1).Select(h => h.Split(" [")[0]).ToArray();
		static string[] codes = rows[0].Skip(1).Select(h => h.Split(" [")[1].TrimEnd(']')).ToArray();
		static Dictionary<string, string[]> terms = rows.Skip(1).ToDictionary(r => r[0], r => r.Skip(1).ToArray());
		static int current;
		static bool changeCultureInfo;

		public static List<ILocalizationParamsManager> ParamManagers = new List<ILocalizationParamsManager>();

		public static string CurrentLanguage
		{
			get { return languages[current]; }
			set
			{
				int index = indexOf(value, true);
				if (index < 0) return;
				current = index;
				if (changeCultureInfo) CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(codes[current]);
				LocalizeAll(true);
			}
		}

		static readonly string[] rightToLeftCodes = { "ar", "he", "fa", "ur" };
		public static bool IsRight2Left { get { return rightToLeftCodes.Contains(codes[current].Split('-')[0]); } }

		/// <summary>With AllowDiscartingRegion, "English (Canada)" is found as English.</summary>
		public static bool HasLanguage(string Language, bool AllowDiscartingRegion = true, bool Initialize = true)
		{
			return indexOf(Language, AllowDiscartingRegion) >= 0;
		}

		static int indexOf(string language, bool allowDiscartingRegion)
		{
			return System.Array.FindIndex(languages, l => l == language || (allowDiscartingRegion && language != null && language.StartsWith(l + " (")));
		}

		public static void EnableChangingCultureInfo(bool bEnable) { changeCultureInfo = bEnable; }

		/// <summary>The term in the current language; null for an unknown term. The languages here are
		/// all left to right, so the right-to-left arguments change nothing.</summary>
		public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true)
		{
			string[] row;
			return terms.TryGetValue(Term, out row) ? row[current] : null;
		}

		/// <summary>Fills each {[NAME]} from localParams, else from the first of ParamManagers that knows it.</summary>
		public static void ApplyLocalizationParams(ref string translation, ILocalizationParamsManager localParams)
		{
			if (translation == null) return;
			translation = Regex.Replace(translation, @"\{\[(.+?)\]\}", m =>
			{
				string value = localParams == null ? null : localParams.GetParameterValue(m.Groups[1].Value);
				foreach (ILocalizationParamsManager manager in ParamManagers)
					value = value ?? manager.GetParameterValue(m.Groups[1].Value);
				return value ?? m.Value;
			});
		}

		/// <summary>Sends OnLocalize to every active object, so that localized views update.</summary>
		public static void LocalizeAll(bool Force = false)
		{
			foreach (GameObject go in Host.walk().ToList()) go.SendMessage("OnLocalize");
		}

		static List<string[]> parse(string csv)
		{
			List<string[]> result = new List<string[]>();
			List<string> row = new List<string>();
			StringBuilder cell = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < csv.Length; i++)
			{
				char c = csv[i];
				if (quoted && c == '"' && i + 1 < csv.Length && csv[i + 1] == '"') { cell.Append(c); i++; }
				else if (c == '"') quoted = !quoted;
				else if (!quoted && (c == ',' || c == '\n'))
				{
					row.Add(cell.ToString().TrimEnd('\r'));
					cell.Clear();
					if (c == '\n') { result.Add(row.ToArray()); row.Clear(); }
				}
				else cell.Append(c);
			}
			if (cell.Length > 0 || row.Count > 0) { row.Add(cell.ToString()); result.Add(row.ToArray()); }
			return result;
		}
	}
}
