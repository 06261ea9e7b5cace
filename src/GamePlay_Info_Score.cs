/*
 * Displays Controller.score with no decimal places as the text of a styled GUI button, refreshed
 * in Update each frame. OnGUI scales a 1920x1080 layout to the current screen and picks the
 * landscape or portrait rectangle. A click sends a Button message to this GameObject's components.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_Score : MonoBehaviour{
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
		// Sets the label at startup so it already holds the score before any Update has run.
		text = Controller.score.ToString("F0");
	}

	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// The matrix stays in effect for the GUI calls that follow, so the Rect values below are
		// read in native 1920x1080 units.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// SendMessage with DontRequireReceiver lets the click pass silently when no component
			// defines Button.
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
