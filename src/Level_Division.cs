/*
 * Destroys level segments once the player leaves a segment's trigger, through a shared static flag
 * on Level_Creator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Level_Division : MonoBehaviour
{
	public IEnumerator OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			yield return new WaitForSeconds(0.1f);
			Level_Creator.changeLevel = false;
		}
	}
	
	public void Update ()
	{
		// The flag is static, so once it is cleared, every object with this script destroys itself
		// on its next frame.
		if(Level_Creator.changeLevel == false)
			Destroy (gameObject);
	}
}
