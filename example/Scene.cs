// The parts of the race scene that the start builds in code, as the engine would load them; the
// tests build their scenes from the same parts.
using UnityEngine;

public static class Scene
{
	// An object at (x, 0, z), under parent where one is given.
	public static GameObject Place (string name, float x, float z, GameObject parent = null)
	{
		var go = new GameObject (name);
		go.transform.position = new Vector3 (x, 0, z);
		go.transform.parent = parent?.transform;
		return go;
	}

	// The same with a box w wide and l long.
	public static GameObject Box (string name, float x, float z, float w, float l, GameObject parent = null)
	{
		var go = Place (name, x, z, parent);
		go.AddComponent<BoxCollider> ().size = new Vector3 (w, 2, l);
		return go;
	}

	// The car prefab: its crash detector, side contact (with blank effects), overtake and road-side ray.
	public static GameObject Car (GameObject blank)
	{
		var car = new GameObject ("Car");
		car.AddComponent<Vehicles> ();
		car.AddComponent<AudioSource> ();
		Box ("Collision_Detector", 0, 0, 0.8f, 1.6f, car).AddComponent<Vehicles_Collision_Detector> ();
		var sides = Box ("Collision_Detector_Sides", 0, 0, 1.2f, 3, car).AddComponent<Vehicles_Collision_Detector_Sides> ();
		sides.shoot_effect = sides.shoot_effect_big = sides.score_message_big = blank;
		Box ("Surpass_Collision_Detector", 0, 0, 10, 0.2f, car).AddComponent<Surpass_Collision_Detector> ();
		Box ("RayCast", 0, 0.9f, 0.2f, 0.2f, car).AddComponent<RayCast> ();
		return Engine.Prefab (car);
	}
}
