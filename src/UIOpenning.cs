using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

/// <summary>
/// The opening's subtitle; each call shows the next line in the current language.
/// </summary>
public class UIOpenning : MonoBehaviour {
	public Text subtitleTxt;
	private string[] subtitles = new string[]{"op_1","op_2","op_3","op_4"};
	private int index = 0;

	public void showNextSubtitle(){
		if(index < subtitles.Length){
			subtitleTxt.text = ScriptLocalization.Get (subtitles[index]);
			index++;
		}
	}
}
