/*
 * Draws a styled level button that, when clicked, loads one of four scenes by name, chosen by the
 * level field. The 1920x1080 layout is scaled to the screen, with a landscape and a portrait
 * rectangle.
 */
using UnityEngine;

[System.Serializable]
public class Level_Lock : MonoBehaviour{
	//Native Parameters
	public float native_width = 1920;
	public float native_height = 1080;
	
	//Position Parameters
	public float xPositionPortrait = 1f;
	public float yPositionPortrait = 1f;
	public float xSizePortrait = 1f;
	public float ySizePortrait = 1f;
	
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	//Material Parameters
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	
	//Button Controller
	public bool buttonActive = true;
	
	//Level Controller
	public int level = 1;
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// Screen and native sizes give the scale factors, for example 0.5 on each axis for a
		// 960x540 screen.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// In this branch the button is drawn and clickable whatever buttonActive holds.
			if (GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), "", style_1)){
				Button();
			}
		}else{
			// Here a false buttonActive skips the GUI.Button call, so the portrait button is not
			// drawn.
			if(buttonActive == true && GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), "", style_1)){
				Button();
			}
		}
	}
	
	public void Button (){
		// Levels 1 to 4 map to scenes Level_01 to Level_04; any other value matches no branch, so
		// the click does nothing.
		if(level == 1){Application.LoadLevel("Level_01");}
		if(level == 2){Application.LoadLevel("Level_02");}
		if(level == 3){Application.LoadLevel("Level_03");}
		if(level == 4){Application.LoadLevel("Level_04");}
	}
}
