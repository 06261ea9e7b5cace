using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Vehicles_Emitter : MonoBehaviour
{
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;

	public virtual IEnumerator Start ()
	{

		// The short delay lets this object be placed before its position is copied to the spawned
		// car.
		yield return new WaitForSeconds(.1f);

		// Spawns once per emitter; vehiclesQTY must not exceed the array length.
		GameObject vehicle_Clone = (GameObject)Instantiate (vehicles [UnityEngine.Random.Range (0, vehiclesQTY)]);

		//Atualiza a posição dos carros de acordo com a posição do criador da pista
		// The car takes the emitter's x and z but keeps its prefab's own height.
		vehicle_Clone.transform.position = new Vector3 (transform.position.x, vehicle_Clone.transform.position.y, vehicle_Clone.transform.position.z);

		vehicle_Clone.transform.position = new Vector3 (vehicle_Clone.transform.position.x, vehicle_Clone.transform.position.y, transform.position.z);

	}
}
