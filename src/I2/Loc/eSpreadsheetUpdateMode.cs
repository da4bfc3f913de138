/*
 * Enumerations for kinds of localization term, spreadsheet update modes and a per-language
 * disabled flag.
 */
using System;

namespace I2.Loc
{
	public enum eTermType
	{
		Text=0		,
		Font		, 
		Texture		,
		AudioClip	,
		GameObject	,
		Sprite		,
		Material	,
		Object		
	}

	public enum eSpreadsheetUpdateMode
	{
		None,
		Replace,
		Merge,
		AddNewTerms
	};

	public enum eLanguageDataFlags
	{
		DISABLED = 1,
	};
}
