/*
 * A trigger on a road segment that spawns the next segment when the Player passes it. Each Start
 * adds one to the static level_count, and the parent's z is stored in Controller.levelPositionZ.
 * The clone goes at that z plus distance, and then this trigger destroys itself, so it fires once.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Creator : MonoBehaviour
{
	public GameObject[] level;
	public int levelQTY = 3;
	public GameObject player;
	[System.NonSerialized]
	static public int level_count = 1;
	public float distance;
	[System.NonSerialized]
	static public bool changeLevel;
	[System.NonSerialized]
	static public int level_number;

// Use this for initialization
	public virtual void Start ()
	{
		level_count++;
		player = GameObject.Find ("Player");
		Controller.levelPositionZ = transform.parent.position.z;
	}

	public virtual void OnTriggerEnter (Collider other)
	{

		if (other.tag == "Player") { //Se o player passar pelo criador de pista, ele clona a pista atual ja especificada
			// Segments repeat the current prefab until level_count reaches 10.
			if (level_count < 10) {
				GameObject levelClone = (GameObject)Instantiate (level [level_number]);
				var pos = levelClone.transform.position;
				pos.z = Controller.levelPositionZ + distance;
				levelClone.transform.position = pos;
				Destroy (this.gameObject);
			} else {
				level_count = 1;
				changeLevel = true;
				// The integer Range leaves out its upper bound, so levelQTY = 3 gives index 0, 1
				// or 2.
				level_number = UnityEngine.Random.Range (0, levelQTY);
				GameObject levelClone = (GameObject)Instantiate (level [level_number]);
				var pos = levelClone.transform.position;
				pos.z = Controller.levelPositionZ + distance;
				levelClone.transform.position = pos;
				Destroy (this.gameObject);
			}
		}

	}
}
