/*
 * Shows a short blinking speed-up notice. Start raises Controller.level by one and
 * Player_Handle.speed_top by 2, then starts the SpeedUp coroutine, which toggles visibility every
 * 0.3 s. After 2 seconds the GameObject is destroyed, which also stops the blink loop. OnGUI draws
 * an empty styled button only while visible is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlay_SpeedUp : MonoBehaviour{
	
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
	
	//Info Follow
	public float start_x;
	public bool start = false;
	public GameObject go;
	
	//Visiblity Controller
	public bool visible = true;
	
	//Start
	public IEnumerator Start (){
	
		//Level
		Controller.level++;
		// Each notice adds 2 to the top speed, so three notices raise it by 6.
		Player_Handle.speed_top += 2;

		//Visiblity
		StartCoroutine(SpeedUp());
	
		//Wait
		yield return new WaitForSeconds(2);
	
		//Destroy
		Destroy(gameObject);
	}
	
	//OnGUI
	public void OnGUI (){
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scale_x = Screen.width/native_width;
		float scale_y = Screen.height/native_height;
		// The layout is scaled from 1920x1080 to the screen before the rectangles below are used.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x,scale_y, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			// Because && short-circuits, GUI.Button is not called while visible is false, so the
			// notice is neither drawn nor clickable; a click has no effect.
			if (visible == true && GUI.Button (new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), "", style_1)){}
		}else{
			if (visible == true && GUI.Button (new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), "", style_1)){}
		}
	}
	
	/// <summary>
	/// The loop has no exit of its own and ends when the GameObject is destroyed; over the 2-second
	/// life it toggles about six times.
	/// </summary>
	public IEnumerator SpeedUp (){
	
		//Loop
		while(true){
			//wait
			yield return new WaitForSeconds(.3f);
			
			//Visible
			if(visible == true){
				visible = false;
			}else{
				visible = true;
			}
		}
	}
}
