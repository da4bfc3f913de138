/*
 * Tests for I2 localization: the language buttons switch both the terms and the current culture,
 * and global parameters fill term placeholders only while their component is enabled. The scene's
 * "Languages" objects are driven by sending OnClick, as a click would.
 */
using System.Globalization;
using I2.Loc;
using UnityEngine;
using Xunit;

public class LocalizationTests : GameTest
{
	class PlayerName : RegisterGlobalParameters
	{
		/// <summary>
		/// The only parameter answered is NAME; any other name returns null.
		/// </summary>
		public override string GetParameterValue(string ParamName) { return ParamName == "NAME" ? "Ann" : null; }
	}

	[Fact]
	public void languageButtonsSwitchTermsAndCulture()
	{
		startScene();
		Assert.Equal("OK", ScriptLocalization.Get("ok"));
		GameObject.Find("Languages/Chinese").SendMessage("OnClick");
		Assert.Equal("确定", ScriptLocalization.Get("ok"));
		Assert.Equal("确定", (string)(LocalizedString)"ok");
		Assert.Equal("zh-CN", CultureInfo.CurrentCulture.Name);

		// Pointing the English button at an unknown language must leave Chinese in place rather
		// than switch.
		GameObject.Find("Languages/English").GetComponent<SetLanguage>()._Language = "Klingon";
		GameObject.Find("Languages/English").SendMessage("OnClick");
		Assert.Equal("Chinese", LocalizationManager.CurrentLanguage);
	}

	[Fact]
	public void globalParametersFillTermsWhileEnabled()
	{
		GameObject go = new GameObject("params");
		go.AddComponent<PlayerName>();
		// Disabling and re-enabling the object must still leave exactly one registered parameter
		// manager.
		go.SetActive(false);
		go.SetActive(true);
		Assert.Single(LocalizationManager.ParamManagers);
		string text = "Hi {[NAME]}";
		LocalizationManager.ApplyLocalizationParams(ref text, null);
		Assert.Equal("Hi Ann", text);

		// Disabling the component unregisters it, so no managers remain.
		go.SetActive(false);
		Assert.Empty(LocalizationManager.ParamManagers);
	}
}
