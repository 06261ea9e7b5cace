using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Selection_Button_Wheel : MonoBehaviour
{
    [System.NonSerialized]
    public static bool destroy_wheels = false;

    void Start()
    {
        destroy_wheels = false;
    }

    public IEnumerator Button()
    {

        audio.Stop();	//stop play sound
        audio.Play();	//and play it again

        // The flag is raised briefly, even while a question is shown, because that check comes
        // after.
        destroy_wheels = true;//set destroy checkers to true
        yield return new WaitForSeconds(0.01f);//wait for a while
        destroy_wheels = false;//and return it to false

        if (!Controller.showingQuestion)
        {//if class is not question

            Player_Wheel.wheel_update = 4;//set smooth transition to 4
            // Wheel cycles 1..10: 10 wraps to 0 and then becomes 1.
            if (Player_Wheel.wheel == 10) Player_Wheel.wheel = 0;//wrap around to first wheel
            if (Player_Wheel.wheel < 10) Player_Wheel.wheel++;//set next wheel

        }
    }
}
