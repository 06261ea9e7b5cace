/*
 * On start, spawns the prefab at the shared Level_Creator.level_number index, then removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Level_Instantiate : MonoBehaviour
{
	public GameObject[] level;
	public int levelQTY = 3;
	
	// Use this for initialization
	public virtual void Start ()
	{
		Instantiate (level [Level_Creator.level_number]);
		Destroy (this.gameObject);
	}
}
