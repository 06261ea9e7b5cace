using UnityEngine;

[System.Serializable]
public class Player_Handle : MonoBehaviour{
	//Player State
	public static bool turbo = false;
	public static bool crashed = false;
	public static float speed_top = 36;
	public static float speed_actual = 24;
	
	//Start
	public void Start (){
		// Static, so each new race starts from the traffic's pace with the top speed back at 36.
		turbo = false;
		crashed = false;
		speed_top = 36;
		speed_actual = 24;
	}
	
	//Update
	public void Update(){
		if(Controller.canPlay == true && crashed == false){
			// Turbo climbs toward the top speed; without it the car eases back to 24, the traffic's pace.
			if(turbo == true){
				speed_actual += (speed_top - speed_actual)*Time.deltaTime;
			}else{
				speed_actual += (24 - speed_actual)*Time.deltaTime;
			}
			
			float road = speed_actual*Time.deltaTime;
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + road);
			Controller.distance += road;
			// Above 30 the road driven also counts as high speed.
			if(speed_actual > 30){
				Controller.highspeed += road;
			}
		}
	}
	
	//Crash
	public void Crash (){
		crashed = true;
		audio.Play ();
	}
	
	//Surpass
	public void Surpass (){
		audio.Play ();
		Controller.overtakes += 10 * Controller.times;
		// One place up for each car passed.
		Position_Controller.position -= 1;
	}
}
