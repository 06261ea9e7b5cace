using System;
using UnityEngine;

[Serializable]
public class Vehicles_Collision_Detector : MonoBehaviour
{
	public bool crashed;
	
	public virtual void Start ()
	{
		crashed = false;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		// A hit from the player crashes the player unless the shield is on.
		if (other.tag == "Player")
		//se o escudo estiver habilitado, as colisões não acontecem
		if (Shield_Controller.shield == false) {
			other.SendMessage ("Crash", SendMessageOptions.DontRequireReceiver); //faz o player tocar o audio e explodir caso colida
		}

	}
	
	public virtual void Update ()
	{
		// Reads the parent car's crash sound as the signal that this car has collided; the flag is
		// only ever set once.
		if (transform.parent.audio.isPlaying == true)
		if (crashed == false) {
			crashed = true; //colide somente 1x
		}

	}
}
