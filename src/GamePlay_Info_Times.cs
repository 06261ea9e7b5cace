/*
 * Shows a multiplier-style label, "X" followed by Controller.times with no decimals (times 3 shows
 * "X3"), on a GUI button. Update rebuilds the text every frame. OnGUI scales the 1920x1080 layout
 * to the screen, chooses a landscape or portrait rectangle and forwards clicks as a Button
 * message.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_Times : MonoBehaviour{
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
		// Until the first Update the label holds the score; from then on Update replaces it with
		// the times value.
		text = Controller.score.ToString("F0");
	}
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// With width and height scaled separately, a 2560x1440 screen gives about 1.333 on both
		// axes.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		// An 800-pixel-wide screen is handled as landscape even in portrait orientation.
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
		text = "X" + Controller.times.ToString("F0");
	}
}
