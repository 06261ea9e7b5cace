using UnityEngine;

[System.Serializable]
public class Player_Wheel : MonoBehaviour{
	// The chosen wheel, 1 to 10, and the smooth transition set when it changes.
	public static int wheel = 1;
	public static int wheel_update = 0;
}
