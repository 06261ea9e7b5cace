/*
 * Button runs as a coroutine: it plays the click sound, waits 0.1 seconds, then loads the
 * Selection scene and destroys its own object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Button_Play : MonoBehaviour
{
	public GameObject loading;

	public virtual IEnumerator Button ()
	{
		audio.Play ();
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel ("Selection");
		Destroy (this.gameObject);
	}
}
