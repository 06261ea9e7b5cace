/*
 * Shows the static Controller.score as the label of a GUI button, re-reading it every frame, and
 * forwards clicks as a Button message to the same GameObject. The layout is authored in a
 * 1920x1080 space and stretched to the actual screen, with separate rectangles for landscape and
 * portrait.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_Position : MonoBehaviour{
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
	
	//Player_Info
	public string text;
	
	//Start
	public void Start (){
		// Fills the label once at startup, formatted with no decimal places.
		text = Controller.score.ToString("F0");
	}
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// The scale can be non-uniform: a 1024x768 screen gives about 0.533 by 0.711, so buttons
		// stretch vertically.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		// The portrait rectangle is used only when the width is not 800 and the orientation is
		// none of the three landscape values.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			if (GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}else{
			if(GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}
	}
	
	//Update
	public void Update(){
		//---------------
		//Player_Info.text
		//---------------
		text = Controller.score.ToString("F0");
	}
}
