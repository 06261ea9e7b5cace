/*
 * Moves forward along z at 24 units per second, snapped to one of three lane x positions, and
 * tries to emit a random power-up 10 units ahead every 140 units of travel. Start runs the first
 * Emitt at once. Emitt picks a new lane each time, even when the spawn conditions fail.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUps_Emitter : MonoBehaviour
{
	public GameObject player;
	float distanceFromPlayer = 60f;
	float time;
	public GameObject[] powerups;
	public int powerupsQTY = 1;
	public float count_start;
	public float count_actual;
	int speed = 24;
	/// <summary>
	/// Lane index 1, 2 or 3; Update maps it to x = -0.26, 1.47 or 3.18.
	/// </summary>
	public int position = 1;

	// Use this for initialization
	public virtual void Start ()
	{
		player = GameObject.Find ("Player");
		time = UnityEngine.Random.Range (4, 6);

		Emitt ();
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		//Atualiza a posição para baixo

		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);

		// Each frame overwrites x with the lane's fixed value, so any other x change lasts one
		// frame at most.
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

		// Example: with count_start 0, the first emit happens once z passes 140. count_start then
		// takes that z, so later emits are a little over 140 units apart.
		if (count_actual > count_start + 140) {
			count_start = count_actual;
			Emitt ();
		}
	}

	public virtual void Emitt ()
	{
		// Range(1, 4) yields 1 to 3, so every lane is possible.
		position = UnityEngine.Random.Range (1, 4);


		// Power-ups appear only while the player is uncrashed and Player_Handle.speed_actual is
		// above 30.
		if (Player_Handle.crashed == false && Player_Handle.speed_actual > 30) {
		
			// The clone takes this emitter's current x, which the new position value changes only
			// on the next Update.
			GameObject powerUp_Clone = (GameObject)Instantiate (powerups [UnityEngine.Random.Range (0, powerupsQTY)]);

			//Atualiza a posição do carro pra ele iniciar em cima da estrada
			powerUp_Clone.transform.position = new Vector3 (this.transform.position.x,
			                                                powerUp_Clone.transform.position.y,
			                                                this.transform.position.z + 10);
		}
	}
}
