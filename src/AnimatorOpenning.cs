/*
 * Passes an event on this object to the opening panel, which then shows its next subtitle.
 */
using UnityEngine;

public class AnimatorOpenning : MonoBehaviour {
	public UIOpenning openPanel;
	void Start(){
	}
	public void nextSubtitle(){
		openPanel.showNextSubtitle ();
	}
}
