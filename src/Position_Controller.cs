/*
 * Shows the static position value as the label of a GUI button. Start resets that value to 50,
 * Update copies it into the text each frame, and OnGUI draws the button in a 1920x1080 layout
 * scaled to the screen, forwarding clicks as a Button message.
 */
using UnityEngine;

[System.Serializable]
public class Position_Controller : MonoBehaviour{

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
	public float start_x;
	public float disabled_x = 3000;

	//Position Controller
	public static int position = 50;
	
	//Start
	public void Start (){
		// Because position is static and shared by every instance, each instance's Start resets it
		// to 50 for all of them.
		position = 50;
	}
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// The scale is applied before the Rect values below are read, so they stay in native
		// units.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// Clicks send a Button message to this GameObject's components; if none defines it,
			// nothing happens.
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
		text = position.ToString();
	}
}
