using UnityEngine;

[System.Serializable]
public class Criminals_Controller : MonoBehaviour{
	// Criminals caught, shown by Info_Criminals.
	public static int criminals = 0;
}
