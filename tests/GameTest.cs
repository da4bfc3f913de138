/*
 * A shared base for the game tests, plus helpers that drive the scene through object paths. The
 * constructor puts every static that the tests touch back to its launch state, and it points saves
 * at a new temporary folder. That way no test sees another's data.
 */
using System;
using System.Globalization;
using System.IO;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from no scene, a fresh save folder and the game's statics as at launch.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		// 720x1280 is the reference size; ScreenTests measures camera boxing against this ratio.
		Screen.SetResolution(720, 1280, false);
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		GData.moneyAry.Clear();
		GData.gameMode = UIGameMain.eGameMode.normal;
		GData.limitDay = 365;
		GData.maxDays = GData.surviveModeMaxDay = GData.tradeModeMaxMoney = GData.hasIAP = 0;
		MsgCenter.instance = new MsgCenter();
		FateGearData.fateData = new FateGearData();
		// PlayerData.instance is kept between tests, so its data is deleted rather than the object
		// replaced.
		PlayerData.instance.delData();
		PlayerData.sickChance = 0;
		com.raldabex.op.Pay.result = "0";
		LocalizationManager.EnableChangingCultureInfo(false);
		LocalizationManager.CurrentLanguage = "English";
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	protected static void startScene()
	{
		Scene.build();
		// One frame runs after building, so start-up code has run before a test acts.
		Host.Run(0);
	}

	protected static T find<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }

	protected static bool active(string path) { return GameObject.Find(path) != null; }

	/// <summary>
	/// All messages are sent in order to the same object, then a single frame runs to settle their
	/// effects.
	/// </summary>
	protected static void fire(string path, params string[] messages)
	{
		foreach (string message in messages) GameObject.Find(path).SendMessage(message);
		Host.Run(0);
	}

	protected static void click(string path)
	{
		// Invoking onClick calls the button's listeners directly, then one frame runs.
		find<Button>(path).onClick.Invoke();
		Host.Run(0);
	}

	const string HINT = "Canvas/hint/uiHint(Clone)/content/";

	/// <summary>The hint dialog's text, or null while it is hidden.</summary>
	protected static string hint() { return active(HINT + "info") ? find<Text>(HINT + "info").text : null; }

	protected static void hintOk() { click(HINT + "ok"); }
}
