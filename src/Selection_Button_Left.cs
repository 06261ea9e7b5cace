/*
 * Moves the selection back by one entry by decrementing the shared Controller.Player index,
 * playing this object's audio and instantiating the prefab that matches the new index.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Left : MonoBehaviour
{
    /// <summary>
    /// The twelve prefab slots pair with index values 1 to 12.
    /// </summary>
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

    public void Button()
    { //set button from support to controller
        // The lower bound keeps the index at 1 or above, so pressing at 1 does nothing; from 2 it
        // drops to 1 and spawns Player_01.
        if (!Controller.showingQuestion && Controller.Player > 1)
        {//if no questions
            audio.Play();//plsy sound
            Controller.Player -= 1;//minus player

            //Instantiate Player cars!!!
            if (Controller.Player == 1) Instantiate(Player_01);
            // Only the check equal to the new index fires, and an index above 12 spawns nothing.
            if (Controller.Player == 2) Instantiate(Player_02);
            if (Controller.Player == 3) Instantiate(Player_03);
            if (Controller.Player == 4) Instantiate(Player_04);
            if (Controller.Player == 5) Instantiate(Player_05);
            if (Controller.Player == 6) Instantiate(Player_06);
            if (Controller.Player == 7) Instantiate(Player_07);
            if (Controller.Player == 8) Instantiate(Player_08);
            if (Controller.Player == 9) Instantiate(Player_09);
            if (Controller.Player == 10) Instantiate(Player_10);
            if (Controller.Player == 11) Instantiate(Player_11);
            if (Controller.Player == 12) Instantiate(Player_12);
        }
    }
}
