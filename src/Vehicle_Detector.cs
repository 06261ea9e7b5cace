/*
 * Prints the name of any collider entering this trigger to the log.
 */
using System;
using UnityEngine;

[Serializable]
public class Vehicle_Detector : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider other)
	{
		print (other.name);
	}
}
