/*
 * Plays its audio and loads the next scene by build index while Controller.showingQuestion is
 * false.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Next : MonoBehaviour
{
	public virtual void Button ()
	{
		if (Controller.showingQuestion == false ) {
			audio.Play();
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
