using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scene as the editor holds it: its objects, with their fields set and their buttons
/// wired, activated once all are in place, as Unity loads a scene.
/// </summary>
public static class Scene
{
	public static void build()
	{
		GameObject prefabs = root("Prefabs");
		GameObject hintPrefab = add("uiHint", prefabs);
		GameObject content = add("content", hintPrefab);
		text("info", content);
		button("ok", content, "", null);
		button("cancel", content, "", null);
		GameObject modeItem = add("modeItem", prefabs);
		text("Text", modeItem);

		GameObject cameraObj = root("Main Camera");
		CameraInit cameraInit = cameraObj.AddComponent<CameraInit>();
		cameraInit.camera = cameraObj.AddComponent<Camera>();
		cameraInit.gameWidth = 720;
		cameraInit.gameHeight = 1280;

		GameObject canvas = root("Canvas");
		cameraInit.canvasScaler = canvas.AddComponent<CanvasScaler>();
		UIMgr uiMgr = canvas.AddComponent<UIMgr>();

		GameObject title = add("titlePanel", canvas, false);
		text("title", title, "Draw your fate");
		button("start", title, "Start", () => UIMgr.instance.showPanel("gamePanel"));
		button("mode", title, "Modes", () => UIMgr.instance.showPanel("modePanel"));

		text("Text", add("gameOverPanel", canvas, false), "Game over");

		GameObject modePanel = add("modePanel", canvas, false);
		modePanel.transform.localPosition = new Vector3(0, -805, 0);
		ModePnaelLoad modeLoad = modePanel.AddComponent<ModePnaelLoad>();
		modeLoad.con = add("list", modePanel).transform;
		modeLoad.prefab = modeItem;
		modeLoad.close = button("close", modePanel, "Back", null);

		GameObject game = add("gamePanel", canvas, false);
		game.AddComponent<Animator>();
		UIGameMain gameMain = uiMgr.gameMain = game.AddComponent<UIGameMain>();
		gameMain.moneyTxt = text("money", game);
		gameMain.ssrTxt = text("ssr", game);
		gameMain.stateTxt = text("state", game);
		gameMain.storeTxt = text("store", game);
		gameMain.newRecordPt = text("newRecord", add("record", game), "New record!").transform;
		gameMain.newRecordPt.gameObject.SetActive(false);
		AnimatorHandle handle = game.AddComponent<AnimatorHandle>();
		GameObject need = add("need", game);
		text("label", need, "SSR cards to go");
		handle.ssrCountTxt = text("count", need);
		handle.tipTxt = text("tip", game);
		GameObject info = add("info", game);
		text("deadline", info, "Days left");
		handle.deadlineTxt = text("days", info);

		GameObject opening = add("openning", canvas);
		opening.AddComponent<Animator>();
		UIOpenning openPanel = opening.AddComponent<UIOpenning>();
		openPanel.subtitleTxt = text("subtitle", opening);
		opening.AddComponent<AnimatorOpenning>().openPanel = openPanel;

		GameObject ending = add("ending", canvas);
		ending.AddComponent<Animator>();
		EdAnimatorHandle edHandle = ending.AddComponent<EdAnimatorHandle>();
		edHandle.skipBtn = button("skip", ending, "Skip", () => edHandle.showConfirm()).gameObject;
		edHandle.skipBtn.SetActive(false);
		edHandle.confirmObj = add("confirm", ending, false);
		text("Text", edHandle.confirmObj, "Rate the game?");
		button("rate", edHandle.confirmObj, "Rate", () => edHandle.ratingGame());
		button("close", edHandle.confirmObj, "Later", () => edHandle.closeConfirm());

		add("hint", canvas).AddComponent<UiShareClass>().uiHintPrefab = hintPrefab;

		root("GameConfig").AddComponent<GameConfig>();
		root("RaldabexAD").AddComponent<RaldabexAD>();
		root("RaldabexSDKManager").AddComponent<RaldabexSDKManager>();
		GameObject sound = root("SoundMgr");
		SoundMgr soundMgr = sound.AddComponent<SoundMgr>();
		soundMgr.bgm = sound.AddComponent<AudioSource>();
		soundMgr.eft = sound.AddComponent<AudioSource>();
		GameObject languages = root("Languages");
		languages.AddComponent<AutoChangeCultureInfo>();
		add("English", languages).AddComponent<SetLanguage>()._Language = "English";
		add("Chinese", languages).AddComponent<SetLanguage>()._Language = "Chinese";

		foreach (GameObject go in roots) go.SetActive(true);
		roots.Clear();
	}

	static List<GameObject> roots = new List<GameObject>();

	/// <summary>A root object, kept inactive until the scene is built. Prefabs stay inactive.</summary>
	static GameObject root(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (name != "Prefabs") roots.Add(go);
		return go;
	}

	static GameObject add(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	static Text text(string name, GameObject parent, string value = "")
	{
		Text t = add(name, parent).AddComponent<Text>();
		t.text = value;
		return t;
	}

	static Button button(string name, GameObject parent, string label, UnityAction onClick)
	{
		GameObject go = add(name, parent);
		text("Text", go, label);
		Button b = go.AddComponent<Button>();
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}
}
