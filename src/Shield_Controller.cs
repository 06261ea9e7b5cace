using UnityEngine;

[System.Serializable]
public class Shield_Controller : MonoBehaviour{
	// While on, car contacts wreck the car instead of the player.
	public static bool shield = false;
}
