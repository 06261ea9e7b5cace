using System;
using UnityEngine;

[Serializable]
public class Vehicles_Collision_Detector_Sides : MonoBehaviour
{
	public int health = 20;

	public bool dead;

	public GameObject shoot_effect;

	public GameObject shoot_effect_big;
	public GameObject score_message_big;

	//faz o carro sair pro lado de um objeto caso ele colida com ele.
	public virtual void OnTriggerStay (Collider other)
	{
		// Runs every frame of contact, so the player stays pinned 1 unit beside the car's centre
		// on whichever side it came from.
		if (other.tag == "Player") {
			//se o escudo estiver habilitado, as colisões não acontecem
			if (Shield_Controller.shield == false) {
				//mover o carro uma lane pra esquerda ou direita depend do lado da batida

				if (other.transform.position.x < transform.position.x) {
					other.transform.position = new Vector3 (transform.position.x - 1,
			                                        other.transform.position.y,
			                                        other.transform.position.z);
				} else {
					other.transform.position = new Vector3 (transform.position.x + 1,
			                                        other.transform.position.y,
			                                        other.transform.position.z);
				}
			}
		}
}

	//colisoes com o player com o escudo habilitado
	public virtual void OnTriggerEnter (Collider other)
	{
		// With the shield on, every player contact kills the car, whatever its health.
		if (other.tag == "Player")
		if (Shield_Controller.shield == true) {
			GameObject shoot_effect_Clone = (GameObject)Instantiate (shoot_effect);
			shoot_effect_Clone.transform.position = transform.position;
			shoot_effect_Clone.transform.parent = transform;

			// Health 20 minus 30 drops below zero on the first hit, so this bonus is paid only
			// once per car even if the trigger is entered again.
			if (health > 0) {
				// Adds 10 × the multiplier; with times = 2 that is 20 points.
				Controller.score += 10 * Controller.times;

				if (other.tag == "Player")
					health -= 30;
			}
			
			// Dead also adds 10 × times, so a shielded kill at times = 2 yields 40 points on the
			// first contact; a wreck is not killed again.
			if (dead == false)
				Dead ();
		}

	}

	public virtual void Dead ()
	{
		dead = true;

		GameObject shoot_effect_big_Clone = (GameObject)Instantiate (shoot_effect_big);
		shoot_effect_big_Clone.transform.position = transform.position;
		shoot_effect_big_Clone.transform.parent = transform;

		GameObject score_message_big_Clone = (GameObject)Instantiate (score_message_big);
		// The score popup takes the car's x, sits 0.3 units above it, takes the car's z, and is
		// parented so it travels with the wreck.
		score_message_big_Clone.transform.position = new Vector3 (transform.position.x,
		                                                          	score_message_big_Clone.transform.position.y,
		                                                          	score_message_big_Clone.transform.position.z);
		score_message_big_Clone.transform.position = new Vector3 (score_message_big_Clone.transform.position.x,
		                                                          transform.position.y + 0.3f,
		                                                          score_message_big_Clone.transform.position.z);
		score_message_big_Clone.transform.position = new Vector3 (score_message_big_Clone.transform.position.x,
		                                                          score_message_big_Clone.transform.position.y,
		                                                          transform.position.z);
		score_message_big_Clone.transform.parent = transform;

		//explode
		Controller.score += 10 * Controller.times;

		// Vehicles.Crash starts the wreck spin and plays the crash sound on the parent.
		transform.parent.SendMessage ("Crash", SendMessageOptions.DontRequireReceiver); //faz o carro handle explodir
	}
}
