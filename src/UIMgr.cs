using UnityEngine;

/// <summary>
/// Shows one of its child panels at a time, by name.
/// </summary>
public class UIMgr : MonoBehaviour {
	public static UIMgr instance;
	public UIGameMain gameMain;
	private GameObject curPanel;

	void Awake(){
		instance = this;
	}

	void Start(){
		GData.init ();
		// initMoney decides newUser, so it runs before anything reads it.
		GData.initMoney ();
		showPanel ("titlePanel");
	}

	/// <summary>
	/// Panels with I_UIPanel show and hide themselves; others are just activated.
	/// </summary>
	public void showPanel(string name){
		if (curPanel != null) {
			I_UIPanel cur = curPanel.GetComponent<I_UIPanel> ();
			if (cur != null) {
				cur.close ();
			} else {
				curPanel.SetActive (false);
			}
		}
		curPanel = transform.Find (name).gameObject;
		I_UIPanel panel = curPanel.GetComponent<I_UIPanel> ();
		if (panel != null) {
			panel.initData ();
			panel.open ();
		} else {
			curPanel.SetActive (true);
		}
	}
}
