/*
 * Shows the criminal count from Criminals_Controller.criminals, with no decimals, on a GUI button
 * that slides in from the left, holds for 3 seconds, then slides back out. The Start coroutine
 * only flips the start flag; Update refreshes the label and moves the landscape x according to
 * that flag. The component is never destroyed here, so after sliding out it stays parked off
 * screen with its label still updating.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info_Criminals : MonoBehaviour{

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
	public bool start = false;

	//Start
	public IEnumerator Start (){
		//Start
		start_x = xPositionLandScape;
		// Starts left of the screen by 1600 plus the target: a start_x of 300 begins at -1900.
		xPositionLandScape = -1600-start_x;
	
		//Wait
		yield return new WaitForSeconds(.2f);
	
		//Start
		start = true;
	
		//Wait
		yield return new WaitForSeconds(3);
	
		//Stop
		start = false;
	}
	
	//GUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// Rects below are in 1920x1080 units, scaled to whatever the screen size is.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// A click sends a Button message to this GameObject, ignored if no component handles
			// it.
			if (GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}else{
			if(GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), text, style_1)){SendMessage("Button", SendMessageOptions.DontRequireReceiver);}
		}
	}
	
	//Update
	public void Update(){
		//---------
		//Criminals
		//---------
		text = Criminals_Controller.criminals.ToString("F0");
			
		//------
		//Action
		//------
		
		//In
		if(start == true){
		
			if(xPositionLandScape < start_x){
				// Moves right 5000 units a second until it passes start_x; the clamp below trims
				// the overshoot.
				xPositionLandScape += 5000*Time.deltaTime;
			}
		}
		
		//Out
		else{
			if(xPositionLandScape > -2000){
				// Moves left 10000 units a second and stops once at or below -2000, so it remains
				// parked there for the rest of its life.
				xPositionLandScape -= 10000*Time.deltaTime;
			}
		}
		
		//Transition
		if(xPositionLandScape > start_x){
			// Keeps the label from ever resting right of its configured landscape x.
			xPositionLandScape = start_x;
		}
	}
}
