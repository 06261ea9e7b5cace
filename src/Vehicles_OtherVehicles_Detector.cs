/*
 * Sends Crash to any Player-tagged collider entering this trigger; this trigger checks no shield
 * state.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicles_OtherVehicles_Detector : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
			other.SendMessage ("Crash", SendMessageOptions.DontRequireReceiver);
	}
}
