/*
 * Each frame casts a 20-unit ray forward. If it hits an object named Collision_Sides, it sends
 * Stop to the parent, which Vehicles handles by dropping speed to 18.
 */
using System;
using UnityEngine;

[Serializable]
public class RayCast : MonoBehaviour
{
	public RaycastHit hit;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		Vector3 fwd = transform.TransformDirection (Vector3.forward);
		if (Physics.Raycast (transform.position, fwd, out hit, 20))
		if (hit.transform.name == "Collision_Sides") {
			transform.parent.SendMessage ("Stop", SendMessageOptions.DontRequireReceiver);
		}

		// The ray is drawn only one unit long, because fwd has length 1.
		Debug.DrawRay (transform.position, fwd, Color.green);
	}
}
