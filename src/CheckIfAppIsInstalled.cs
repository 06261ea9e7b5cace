/*
 * Button loads the next scene by build index while Controller.showingQuestion is false.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckIfAppIsInstalled : MonoBehaviour
{
	public virtual void Button ()
	{
		if (Controller.showingQuestion == false ) {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
