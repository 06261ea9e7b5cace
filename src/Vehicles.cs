/*
 * Drives a traffic car forward along z at a random speed and lets it drift sideways in short
 * random turns. Start picks the car's spin direction for a crash, waits a random delay, may make
 * one turn, and then starts the endless Turn coroutine. Update moves the car and destroys it when
 * it falls too far behind or ahead of the player. It also applies the turn drift and tilt, and
 * after Crash it slides and spins the car out. Stop, Stop_Turning and Crash match the messages the
 * detector scripts send to their parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Vehicles : MonoBehaviour
{
	int speed = 24;
	public bool turnLeft;
	public bool turnRight;
	public float start_position;
	public GameObject player;
	public float middle_lane_position;
	float left_limit = .32f;
	float right_limit = 2.91f;
	public bool police;
	public GameObject police_car;
	public GameObject collision_detector;
	public bool explode_left;
	public bool explode_right;
	public bool turn_left;
	public bool turn_right;
	/// <summary>
	/// Sideways bounds for turning; the car stops drifting once x passes -0.25 or 3.25.
	/// </summary>
	float side_limit_right = 3.25f;
	float side_limit_left = -0.25f;

	public bool crashed;
	
	public virtual IEnumerator Start ()
	{
		// The integer Range leaves out 24, so speed is 18 to 23.
		speed = UnityEngine.Random.Range (18, 24);

		player = GameObject.Find ("Player");
		
		// Range(1, 10) yields 1 to 9, so values 1 to 5 give a 5-in-9 chance of spinning left on a
		// crash, and otherwise right.
		if (UnityEngine.Random.Range (1, 10) < 6)
			explode_left = true;
		else
			explode_right = true;
		
		yield return new WaitForSeconds(UnityEngine.Random.Range (.2f, 2));
		
		// The else belongs to the inner if. With a 5-in-9 chance a turn happens, then a second
		// 5-in-9 roll makes it left, otherwise right, and the turn lasts one second.
		if (UnityEngine.Random.Range (1, 10) < 6)
			if (UnityEngine.Random.Range (1, 10) < 6) {
				turn_left = true;
				yield return new WaitForSeconds(1);
				turn_left = false;
		} else {
				turn_right = true;
				yield return new WaitForSeconds(1);
				turn_right = false;
		}
		
		// Turn runs for the car's lifetime and starts only after the opening turn has finished.
		StartCoroutine (Turn ());
	}
	
	public virtual void Update ()
	{
		//Atualiza a posição para baixo

		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);

		//se os carros novos chegam muito perto ou os que estão atras passam muito do player destroi.
		if (Controller.canPlay == true) {
			// Cars are removed only while Controller.canPlay is true: a car more than 6 units
			// behind the player is destroyed.
			if (transform.position.z < player.transform.position.z - 6)
				Destroy (this.gameObject);

			// How far ahead a car may go depends on player speed: above 26 it is kept up to 60
			// units ahead, otherwise only up to 40.
			if (Player_Handle.speed_actual > 26) {
				if (transform.position.z > player.transform.position.z + 60)
					Destroy (this.gameObject);
			} else {
				if (transform.position.z > player.transform.position.z + 40)
					Destroy (this.gameObject);
			}
		}

		// Turns move the car sideways at 1.8 units per second with a 5-degree yaw and stop at the
		// side limits. If both flags are set, left wins.
		if (turn_left == true && transform.position.x > side_limit_left) {
			transform.position = new Vector3 (transform.position.x - 1.8f * Time.deltaTime,
			                                  transform.position.y,
			                                  transform.position.z);
			
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
			                                     -5,
			                                     transform.eulerAngles.z);
		} else if (turn_right == true && transform.position.x < side_limit_right) {
			transform.position = new Vector3 (transform.position.x + 1.8f * Time.deltaTime,
			                                  transform.position.y,
			                                  transform.position.z);
			
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
			                                     5,
			                                     transform.eulerAngles.z);
		} else if (crashed == false) { //volta a rotacao para 0
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
			                                     0,
			                                     transform.eulerAngles.z);
		}

		// A crashed car slides sideways at 8 units per second toward its chosen side while still
		// moving forward, and the turn code above keeps running.
		if (crashed == true) {
			if (explode_left == true) {
				transform.position = new Vector3 (transform.position.x - 8 * Time.deltaTime,
			                                  transform.position.y,
			                                  transform.position.z);
			
				// Spins 60 degrees a second about the vertical axis.
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
			                                     transform.eulerAngles.y - 60 * Time.deltaTime,
			                                     transform.eulerAngles.z);
			}
		
			if (explode_right == true) {
				transform.position = new Vector3 (transform.position.x + 8 * Time.deltaTime,
			                                  transform.position.y,
			                                  transform.position.z);
			
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x,
			                                     transform.eulerAngles.y + 60 * Time.deltaTime,
			                                     transform.eulerAngles.z);
			}
		}
	}
	
	/// <summary>
	/// Every 1 to 2 seconds, a 5-in-9 roll may start a one-second turn, left or right by a second
	/// 5-in-9 roll. After a turn, a third 5-in-9 roll picks a new speed of 18 to 23.
	/// </summary>
	public virtual IEnumerator Turn ()
	{
		while (true) {

			yield return new WaitForSeconds(UnityEngine.Random.Range (1f, 2f));

			if (UnityEngine.Random.Range (1, 10) < 6) {
				//define se o carro vai virar ou nao pro lado enquanto roda
				if (UnityEngine.Random.Range (1, 10) < 6) {
					turn_left = true;
					yield return new WaitForSeconds(1); //contador para desabilitar a virada depois de virar
					turn_left = false;
				} else {
					turn_right = true;
					yield return new WaitForSeconds(1); //contador para desabilitar a virada depois de virar
					turn_right = false;
				}

				if (UnityEngine.Random.Range (1, 10) < 6)
					speed = UnityEngine.Random.Range (18, 24);
			}
		}

	}

	/// <summary>
	/// Sets the flag that switches Update to the spin-out, and plays the attached AudioSource.
	/// </summary>
	public virtual void Crash ()
	{
		crashed = true;
		audio.Play ();
	}

	/// <summary>
	/// Sets speed to 18, the lowest value Start or Turn can pick, though a later Turn roll may
	/// raise it again.
	/// </summary>
	public virtual void Stop ()
	{
		speed = 18;
	}

	/// <summary>
	/// Cancels the current turn; the Turn coroutine keeps running and can start new turns.
	/// </summary>
	public virtual void Stop_Turning ()
	{
		turn_left = false;
		turn_right = false;
	}

}
