/*
 * Provides a level-select button: a click stores the chosen level in the static Controller.level
 * and instantiates the loading prefab. OnGUI draws an empty styled button in a scaled 1920x1080
 * layout, with a landscape and a portrait rectangle.
 */
using UnityEngine;

[System.Serializable]
public class Level_Selection_Button : MonoBehaviour{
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
	
	//Loading
	public GameObject loading;
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// Rect values are authored for 1920x1080 and stretched by these factors.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			if (GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), "", style_1)){
				Button();
			}
		}else{
			// The portrait button is skipped entirely while buttonActive is false.
			if(buttonActive == true && GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), "", style_1)){
				Button();
			}
		}
	}
	
	public void Button (){
		// The level is recorded before the loading prefab appears; no scene is loaded in this
		// method.
		Controller.level = level;
		Instantiate(loading);
	}
}
