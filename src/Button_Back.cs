/*
 * Spawns the loading object when Escape is pressed or Button is called, but only while
 * Controller.showingQuestion is false.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Back : MonoBehaviour
{
	public GameObject loading;

	public virtual void Button ()
	{
		if (Controller.showingQuestion == false)
			Instantiate (loading);
	}

	public virtual void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (Controller.showingQuestion == false ) { //outros controles negam o back
				Instantiate (loading);
			}
		}
	}
}
