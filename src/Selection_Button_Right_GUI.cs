using UnityEngine;

//class that controls the skin, position and instatiation of the right button, only for characters selection levels
[System.Serializable]
public class Selection_Button_Right_GUI : MonoBehaviour {
    //tweakable vars for gui resolution and position in both landscape and portrait orientation
    public float native_width = 1920; 
    public float native_height = 1080;
    public float xPositionPortrait = 1.0f;
    public float yPositionPortrait = 1.0f;
    public float xSizePortrait=1.0f;
    public float ySizePortrait=1.0f;
    public float xPositionLandScape=1.0f;
    public float yPositionLandScape=1.0f;
    public float xSizeLandScape=1.0f;
    public float ySizeLandScape=1.0f;
    //a GUII skin containing the normal and active state of button style
    public GUISkin  guiSkin;
    //mainstyle of the button
    public GUIStyle  style_1;
    //level of image on z for the depth attribute of GUI
    public int depth=1;
    public bool buttonActive=true;
    /// <summary>
    /// Number of selectable characters; Button never raises Controller.Player past it.
    /// </summary>
    public int objectQTY=1;

    //GameObjects to instantiate
    public GameObject Player_01;
    public GameObject Player_02;
    public GameObject Player_03;
    public GameObject Player_04;
    public GameObject Player_05;
    public GameObject Player_06;
    public GameObject Player_07;
    public GameObject Player_08;
    public GameObject Player_09;
    public GameObject Player_10;
    public GameObject Player_11;
    public GameObject Player_12;

	// Use this for initialization
    public virtual void Start () {
        // Restores the selection that Update saves every frame under the "Player" key.
        Controller.Player = PlayerPrefs.GetInt("Player");
        // GetInt returns 0 when the key has never been saved, so a first run starts on character
        // 1.
        if (Controller.Player == 0) { Controller.Player = 1; }

        // At most one branch matches; a value outside 1 to 12 spawns nothing.
        if (Controller.Player == 1)
        {
            Instantiate(Player_01);
        }
        if (Controller.Player == 2)
        {
            Instantiate(Player_02);
        }
        if (Controller.Player == 3)
        {
            Instantiate(Player_03);
        }
        if (Controller.Player == 4)
        {
            Instantiate(Player_04);
        }
        if (Controller.Player == 5)
        {
            Instantiate(Player_05);
        }
        if (Controller.Player == 6)
        {
            Instantiate(Player_06);
        }

        if (Controller.Player == 7)
        {
            Instantiate(Player_07);
        }
        if (Controller.Player == 8)
        {
            Instantiate(Player_08);
        }
        if (Controller.Player == 9)
        {
            Instantiate(Player_09);
        }
        if (Controller.Player == 10)
        {
            Instantiate(Player_10);
        }
        if (Controller.Player == 11)
        {
            Instantiate(Player_11);
        }
        if (Controller.Player == 12)
        {
            Instantiate(Player_12);
        }
    }


    //Call Button function when button clicked, change beetwen characters on characters normal level
    public virtual void OnGUI() {
        // In Unity's GUI a lower depth draws on top of higher ones.
        GUI.depth = depth;
        GUI.skin =guiSkin;
		//GUi scale start, adjust gui measures (only factors for it)
        float ResWidth = Screen.width / native_width;
        float ResHeight = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ResWidth, ResHeight, 1));
        //GUi scale end
		
		
		//the button depending on orientation and active variable
        if (buttonActive == true) {
            // An 800-pixel-wide screen uses the landscape rect whatever the orientation.
            if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
	        {
                if (GUI.Button(new Rect(xPositionLandScape,yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
                {
                    Button();
                }
            }
            else
	        {
                if (GUI.Button(new Rect(xPositionPortrait,yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
                {
                    Button();
                }
	        }
        }
    }

   public virtual void Update() {

       // The button shows while a next character exists and hides from objectQTY on, so with
       // objectQTY 12 it hides at character 12.
       if (Controller.Player < objectQTY)
       {
           buttonActive = true;
       }
       if (Controller.Player > objectQTY-1)
       {
           buttonActive = false;
       }
       // Saved every frame so Start can restore the choice when the scene loads again.
       PlayerPrefs.SetInt("Player", Controller.Player);

   }


    //change the value of variable "Controller.Player" depending on character changed and block change when character is the last available
  public virtual   void  Button  () {
      // While a question is showing, presses do nothing and play no sound.
      if(Controller.showingQuestion==false ){
        if (Controller.Player < objectQTY)
        {
            // Plays the AudioSource on this GameObject.
            audio .Play();
            // Incremented before the checks below, so the next character is spawned, not the
            // current one.
            Controller.Player = Controller.Player+1;
            if (Controller.Player == 1)
            {
                Instantiate(Player_01);
            }
            if (Controller.Player == 2)
            {
                Instantiate(Player_02);
            }
            if (Controller.Player == 3)
            {
                Instantiate(Player_03);
            }
            if (Controller.Player == 4)
            {
                Instantiate(Player_04);
            }
            if (Controller.Player == 5)
            {
                Instantiate(Player_05);
            }
            if (Controller.Player == 6)
            {
                Instantiate(Player_06);
            }

            if (Controller.Player == 7)
            {
                Instantiate(Player_07);
            }
            if (Controller.Player == 8)
            {
                Instantiate(Player_08);
            }
            if (Controller.Player == 9)
            {
                Instantiate(Player_09);
            }
            if (Controller.Player == 10)
            {
                Instantiate(Player_10);
            }
            if (Controller.Player == 11)
            {
                Instantiate(Player_11);
            }
            if (Controller.Player == 12)
            {
                Instantiate(Player_12);
            }

        }



      }
  }

}
