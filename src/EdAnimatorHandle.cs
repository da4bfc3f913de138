/*
 * Ending-screen handlers that show the skip button and the confirm dialog and freeze the animator
 * at speed 0. Closing the dialog stops the music and returns to the title panel.
 */
using UnityEngine;

public class EdAnimatorHandle : MonoBehaviour {

	public GameObject confirmObj;
	public GameObject skipBtn;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showSkipBtn(){
		skipBtn.SetActive (true);
	}

	public void stopAnima(){
		GetComponent<Animator> ().speed = 0;
	}

	public void showConfirm(){
		confirmObj.SetActive (true);
	}

	public void closeConfirm(){
		SoundMgr.instance.stopBgm (string.Empty);
		confirmObj.SetActive (false);
		UIMgr.instance.showPanel ("titlePanel");
	}

	/// <summary>
	/// Opens the store page for rating, then closes the dialog the same way closeConfirm does.
	/// </summary>
	public void ratingGame(){
		Application.OpenURL ("market://details?id=com.quanera.drawcardlife");
		closeConfirm ();
	}
}
