/*
 * Tests for screens and shared UI: the opening subtitles, the ending, camera boxing, the mode
 * panel, the hint dialog and the pop-in tween. Each drives the built scene by path and runs frames
 * through Host to let animations and tweens finish.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void openingShowsTheNextSubtitleLine()
	{
		startScene();
		// Two advances show the line asserted below.
		fire("Canvas/openning", "nextSubtitle", "nextSubtitle");
		Assert.Equal("Each card you draw decides your fate.", find<Text>("Canvas/openning/subtitle").text);
	}

	[Fact]
	public void endingSkipsFreezesConfirmsAndClosesToTitleWithMusicStopped()
	{
		startScene();
		click("Canvas/titlePanel/start");
		SoundMgr.instance.bgm.Play();
		// stopAnima freezes the ending's animator at speed 0 before the skip and confirm buttons
		// are pressed.
		fire("Canvas/ending", "showSkipBtn", "stopAnima");
		Assert.Equal(0, find<Animator>("Canvas/ending").speed);
		click("Canvas/ending/skip");
		click("Canvas/ending/confirm/rate");
		Assert.False(active("Canvas/ending/confirm"));
		Assert.False(SoundMgr.instance.bgm.isPlaying);
		Assert.True(active("Canvas/titlePanel"));
		Assert.False(active("Canvas/gamePanel"));
	}

	[Fact]
	public void cameraBoxesTheGameOnScreenRatioChanges()
	{
		startScene();
		// The target ratio is 720/1280 = 0.5625. On a square screen the camera width is 0.5625 and
		// the view is centred with x = (1 - 0.5625) / 2 = 0.21875; the canvas then matches height.
		Screen.SetResolution(1000, 1000, false);
		Host.Run(0);
		Rect rect = find<Camera>("Main Camera").rect;
		Assert.Equal(0.21875f, rect.x, 4);
		Assert.Equal(0.5625f, rect.width, 4);
		Assert.Equal(1, find<CanvasScaler>("Canvas").matchWidthOrHeight);

		// At 720x2560 the ratio is 0.28125, so the height is 0.28125 / 0.5625 = 0.5 and the view
		// is centred with y = 0.25; the canvas then matches width.
		Screen.SetResolution(720, 2560, false);
		Host.Run(0);
		rect = find<Camera>("Main Camera").rect;
		Assert.Equal(0.25f, rect.y, 4);
		Assert.Equal(0.5f, rect.height, 4);
		Assert.Equal(0, find<CanvasScaler>("Canvas").matchWidthOrHeight);

		Screen.SetResolution(720, 1280, false);
		Host.Run(0);
		Assert.Equal(1, find<Camera>("Main Camera").rect.height);
	}

	[Fact]
	public void modePanelOpensWithOneItemPerModeAndGoesBackCleanly()
	{
		startScene();
		// The panel is opened twice to show that reopening does not add to the list; it holds four
		// items each time.
		for (int i = 0; i < 2; i++)
		{
			click("Canvas/titlePanel/mode");
			// 0.6 s lets the panel slide in to y 0, and after close it lets it slide out and hide.
			Host.Run(0.6f);
			Assert.Equal(0, GameObject.Find("Canvas/modePanel").transform.localPosition.y);
			Assert.Equal(4, GameObject.Find("Canvas/modePanel/list").transform.childCount);
			Assert.Equal("<size=23>交易模式</size>", GameObject.Find("Canvas/modePanel/list").transform.GetChild(2).GetChild(0).GetComponent<Text>().text);
			click("Canvas/modePanel/close");
			Assert.Equal("btn", SoundMgr.instance.eft.clip.name);
			Assert.True(active("Canvas/titlePanel"));
			Host.Run(0.6f);
			Assert.False(active("Canvas/modePanel"));
		}
		// transform.Find also reaches inactive children, so the closed panel's list can be
		// checked; it must be left empty.
		Assert.Equal(0, GameObject.Find("Canvas").transform.Find("modePanel/list").childCount);
	}

	[Fact]
	public void hintDialogHasOneButtonOrTwoAndRunsTheClickedOnesAction()
	{
		startScene();
		string clicked = null;
		UiShareClass._instance.SetUIHintData("Buy?", () => clicked = "ok", () => clicked = "cancel", "Yes", "No");
		Transform content = GameObject.Find("Canvas/hint/uiHint(Clone)/content").transform;
		// With both buttons shown they sit at -75 and 75, and the clicked one runs its own action
		// and hides the dialog.
		Assert.Equal(-75, content.Find("ok").localPosition.x);
		Assert.Equal(75, content.Find("cancel").localPosition.x);
		Assert.Equal("No", content.Find("cancel/Text").GetComponent<Text>().text);
		click("Canvas/hint/uiHint(Clone)/content/cancel");
		Assert.Equal("cancel", clicked);
		Assert.Null(hint());

		// Without a cancel action the cancel button is hidden and OK is centred at 0.
		UiShareClass._instance.SetUIHintData("Done", () => clicked = "ok", null, "OK");
		Assert.False(active("Canvas/hint/uiHint(Clone)/content/cancel"));
		Assert.Equal(0, content.Find("ok").localPosition.x);
		hintOk();
		Assert.Equal("ok", clicked);
	}

	[Fact]
	public void panelPopsInFromHalfScale()
	{
		Transform panel = new GameObject("panel").transform;
		// The call starts the panel at half scale and tweens it to full scale over 0.3 s, passing
		// near 1 at the midpoint.
		panel.PnaelClose();
		Assert.Equal(0.5f, panel.localScale.x);
		Host.Run(0.15f);
		Assert.InRange(panel.localScale.x, 0.9f, 1.1f);
		Host.Run(0.15f);
		Assert.Equal(1, panel.localScale.x, 4);
	}
}
