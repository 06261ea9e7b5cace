/*
 * Moves forward along z at 24 units per second, locked to one of three lane x positions, and emits
 * a random vehicle 10 units ahead every 68 units of travel. Unlike the power-up emitter, Start
 * emits nothing, so the first vehicle waits until z passes count_start + 68. The only spawn
 * condition is that the player has not crashed.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicles_Emitter_Holder : MonoBehaviour
{
	public GameObject player;
	float distanceFromPlayer = 60f;
	float time;
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	public float count_start;
	public float count_actual;
	int speed = 24;
	/// <summary>
	/// Lane index 1 to 3; Update maps it to x = -0.26, 1.47 or 3.18.
	/// </summary>
	public int position = 1;
	
	// Use this for initialization
	public virtual void Start ()
	{
		player = GameObject.Find ("Player");
		time = UnityEngine.Random.Range (4, 6);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		//Atualiza a posição para baixo
		
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
		
		
		
		// Setting x every frame keeps the emitter fixed on the chosen lane.
		if (position == 1) {
			transform.position = new Vector3 (-0.26f,
			                                  transform.position.y,
			                                  transform.position.z);
		}

		if (position == 2) {
			transform.position = new Vector3 (1.47f,
			                                  transform.position.y,
			                                  transform.position.z);
		}
		
		if (position == 3) {
			transform.position = new Vector3 (3.18f,
			                                  transform.position.y,
			                                  transform.position.z);
		}

		count_actual = transform.position.z;

		// Example: with count_start 0, the first emit comes once z passes 68. count_start then
		// takes that z, so spawns are a little over 68 units apart.
		if (count_actual > count_start + 68) {
			count_start = count_actual;
			Emitt ();
		}
	}

	public virtual void Emitt(){
		// The lane is re-rolled on every emit, even when no vehicle spawns.
		position = UnityEngine.Random.Range (1,4);



		// Spawning stops once Player_Handle.crashed is set.
		if (Player_Handle.crashed == false) {
			
			// The prefab index is 0 to vehiclesQTY - 1, since Range leaves out its upper bound.
			GameObject vehicle_Clone = (GameObject)Instantiate (vehicles [UnityEngine.Random.Range (0, vehiclesQTY)]);

			//Atualiza a posição do carro pra ele iniciar em cima da estrada
			vehicle_Clone.transform.position = new Vector3 (transform.position.x, vehicle_Clone.transform.position.y, vehicle_Clone.transform.position.z);
			
			// The vehicle takes the emitter's current x, which the new lane value changes only on
			// the next Update.
			vehicle_Clone.transform.position = new Vector3 (vehicle_Clone.transform.position.x, vehicle_Clone.transform.position.y, transform.position.z + 10);
		}
	}
}
