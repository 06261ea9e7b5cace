/*
 * Shows a police-escape counter as a GUI button that slides in from the right while a chase is
 * running and slides back out otherwise. Start parks the button off screen. Each frame, Update
 * advances the static Controller.policescape value, moves the landscape x and refreshes the label.
 * OnGUI draws the button in a 1920x1080 layout stretched to the real screen.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_PoliceScape : MonoBehaviour{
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
	
	//Start
	public void Start (){
		// start_x keeps the inspector landscape x as the resting target before the button is moved
		// to 3000, past the right edge of the 1920-wide native space.
		start_x = xPositionLandScape;
		disabled_x = 3000;
		xPositionLandScape = disabled_x;
	}
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// Both factors map native units to pixels: on a 1280x720 screen each is about 0.667, so a
		// button at x 960 is drawn at pixel 640.
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		// A screen exactly 800 pixels wide uses the landscape rectangle whatever its orientation;
		// only the landscape x is animated, so the portrait button never slides.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// A click calls any method named Button on this GameObject's components, and raises no
			// error if none exists.
			if (GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}else{
			if(GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}
	}
	
	//Update
	public void Update(){
		//------
		//Action
		//------
		
		//Action On 
		if(Controller.canPlay == true && Player_Handle.crashed == false && Controller.police == true){
			
			// Scaling by deltaTime makes the counter rise by 10 per second whatever the frame
			// rate.
			Controller.policescape += 10*Time.deltaTime;
			
			if(xPositionLandScape > start_x){
				// At 60 fps this is about 67 units a frame, so from 3000 the button reaches a
				// start_x of 1600 in roughly 0.35 s.
				xPositionLandScape -= 4000*Time.deltaTime;
			}
		
		}
		
		//Action Off
		else{
			// With the chase off, the button moves right until it reaches the 3000 parking
			// position again.
			if(xPositionLandScape < disabled_x){
				xPositionLandScape += 4000*Time.deltaTime;
			}
		}
		
		//---------------
		//Player_Info.text
		//---------------
		text = Controller.policescape.ToString("F1");
	}
}
