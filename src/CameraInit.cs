/*
 * Keeps a fixed game aspect ratio on any screen by letterboxing the camera viewport whenever the
 * screen ratio changes. It also sets the canvas scaler to match the dimension that is not cropped.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraInit : MonoBehaviour {

	public Camera camera;
	public CanvasScaler canvasScaler;
	public float gameWidth;
	public float gameHeight;
	private float gameRatio;
	
	/// <summary>
	/// Last screen ratio applied; it starts at 0, so the first Update always sets the viewport.
	/// </summary>
	private float ratio;

	void Start () {
		gameRatio = gameWidth/gameHeight;
	}

	void Update(){
		float curRatio = (float)Screen.width/Screen.height;  //当前分辨率比例

		if(ratio != curRatio){
			if(curRatio>gameRatio){
				// Wider screen, so bars go left and right. For a 0.5625 game on a 1440x1920
				// screen, the shown width is 1080, giving x = 0.125 and width = 0.75.
				camera.rect = new Rect((Screen.width - gameRatio*Screen.height)/2/Screen.width,0,1-(Screen.width - gameRatio*Screen.height)/Screen.width,1);
				canvasScaler.matchWidthOrHeight = 1;
			}else if(curRatio<gameRatio){
				camera.rect = new Rect(0,(Screen.height - (1/gameRatio)*Screen.width)/2/Screen.height,1,1-(Screen.height - (1/gameRatio)*Screen.width)/Screen.height);
				canvasScaler.matchWidthOrHeight = 0;
			}else{
				camera.rect = new Rect(0,0,1,1);
			}
			ratio = curRatio;
		}

	}

}
