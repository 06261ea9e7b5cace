using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour{
	//Game State
	public static bool canPlay = false;
	public static bool showingQuestion = false;
	public static bool police = false;
	
	//Round Figures
	public static float score;
	public static float times = 1;
	public static float policescape;
	public static float distance;
	public static float overtakes;
	public static float highspeed;
	public static float total;
	public static float totalAmount;
	public static float levelPositionZ;
	
	//Choices
	public static int level = 1;
	public static int Player = 1;
	
	//Start
	public void Start (){
		// The figures are static, so a restarted race resets them here, as Position_Controller
		// resets position.
		score = 0;
		distance = 0;
		overtakes = 0;
		highspeed = 0;
		policescape = 0;
		times = 1;
		canPlay = false;
	}
}
