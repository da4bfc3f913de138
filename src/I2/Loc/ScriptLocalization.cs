/*
 * Static shortcuts over LocalizationManager.GetTermTranslation that fill in defaults: a maximum
 * RTL line length of 0 and ignoreNumbers false, unless the caller passes them. Unlike
 * LocalizedString, none of these overloads apply localization parameters to the result.
 */
using UnityEngine;

namespace I2.Loc
{
	public static class ScriptLocalization
	{
		/// <summary>
		/// The RTL fix is applied only when LocalizationManager reports the current language as
		/// right-to-left.
		/// </summary>
		public static string Get( string Term )
		{
			return LocalizationManager.GetTermTranslation( Term, LocalizationManager.IsRight2Left, 0, false);
		}
		
		public static string Get( string Term, bool FixForRTL)
		{
			return LocalizationManager.GetTermTranslation( Term, FixForRTL, 0, false);
		}
		
		public static string Get( string Term, bool FixForRTL, int maxLineLengthForRTL)
		{
			return LocalizationManager.GetTermTranslation( Term, FixForRTL, maxLineLengthForRTL, false);
		}
		
		public static string Get( string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreNumbers)
		{
			return LocalizationManager.GetTermTranslation( Term, FixForRTL, maxLineLengthForRTL, ignoreNumbers);
		}

	}
}
