/*
 * Touching a Collision_Sides object makes the parent stop turning. While play is allowed and the
 * player is uncrashed, a Player entering the trigger receives Surpass.
 */
using System;
using UnityEngine;

[Serializable]
public class Surpass_Collision_Detector : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.transform.name == "Collision_Sides") {
			transform.parent.SendMessage ("Stop_Turning", SendMessageOptions.DontRequireReceiver);
		}

		if (Controller.canPlay == true)
		if (other.tag == "Player")
		if (Player_Handle.crashed == false) {
			other.SendMessage ("Surpass", SendMessageOptions.DontRequireReceiver); //faz o player som efeito e adiciona pontos
		}
	}
}
