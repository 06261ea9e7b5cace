using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ScoreTable_Info_Total : MonoBehaviour
{
    public float native_width = 1920;
    public float native_height = 1080;
    public float xPositionPortrait = 1.0f;
    public float yPositionPortrait = 1.0f;
    public float xSizePortrait = 1.0f;
    public float ySizePortrait = 1.0f;
    public float xPositionLandScape = 1.0f;
    public float yPositionLandScape = 1.0f;
    public float xSizeLandScape = 1.0f;
    public float ySizeLandScape = 1.0f;

    public GUISkin guiSkin;

    public GUIStyle style_1;
    public int depth = 1;

    public string text;
    public float textCount;
    public bool can_count;

    void OnGUI()//draw common button with information
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        // Layout is authored in native_width x native_height units; e.g. a 960x540 screen gives h
        // = v = 0.5, halving every rect.
        float h = Screen.width / native_width;
        float v = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(h, v, 1));

        // An 800-pixel-wide screen uses the landscape rect whatever its orientation.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape
        || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)//if LandScape
            GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1);
        else//if Portrait
            GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1);
    }

    IEnumerator Start()
    {//after variables update start gui smooth animation
        Controller.total = 0;
        yield return new WaitForSeconds(0.2f);
        // Summed only after the 0.2 s wait. Update does not count until can_count is set.
        Controller.total = Controller.score + Controller.distance + Controller.overtakes + Controller.highspeed;
        // Each time Start runs, this round's total is added once to the running amount.
        Controller.totalAmount += Controller.total;//ADD TOTAL SCORES!!!
        can_count = true;
    }

    void Update()
    {//gui smooth animation
        if (can_count == true)
        {
            // Caps the count-up time: total 5000 and textCount 0 jumps to 4200, then 300 per
            // second reaches 5000 in about 2.7 s.
            if (textCount < Controller.total - 1000)//if very low textCount less current total score
                textCount = Controller.total - 800;//then set textCount some less of current total score

            if (textCount < Controller.total)//if textCount less current total score
                textCount += 300 * Time.deltaTime;//then raise textCount at a steady rate

            // Counting stops only once textCount passes the total. The parent must have an
            // AudioSource.
            if (textCount > Controller.total)
            {//if textCount more current total score
                textCount = Controller.total;
                transform.parent.audio.Stop();
            }
        }
        text = textCount.ToString("F0");//replace gui text string with textCount variable
    }
}
