using System;
using UnityEngine;

[Serializable]
public class ButtonHome : MonoBehaviour
{
	public GameObject ShowAds;

	public GameObject backGroundLoadingHome;

	public virtual void Update ()
	{
		// With two or more fingers down, no touch counts as a press.
		if (Input.touchCount == 1) { //Só deixa 1 toque na tela por vez
			Touch touch = Input.touches [0]; //toque vai ser o primeiro e único!
			// Fires on release, so a drag that ends over the button still counts.
			if (touch.phase == TouchPhase.Ended)		//só reconhece quando termina o toque
				if (guiTexture.HitTest (touch.position)) {		//Caso o toque aconteça nas coordenadas
					audio.Play ();
					// Opens the ad and the loading overlay; scene change is left to those prefabs.
					Instantiate (ShowAds);
					Instantiate (backGroundLoadingHome);
				
				}
		}
	}
}
