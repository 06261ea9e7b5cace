/*
 * When the Player leaves this trigger, the whole parent segment is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Destructor : MonoBehaviour
{
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player") {
			Destroy (transform.parent.gameObject);
		}
	}
}
