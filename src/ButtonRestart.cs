using System;
using UnityEngine;

[Serializable]
public class ButtonRestart : MonoBehaviour
{
	public GameObject backGroundLoading;

	public virtual void Update ()
	{
		if (Input.touchCount == 1) { //Só deixa 1 toque na tela por vez
			Touch touch = Input.touches [0]; //toque vai ser o primeiro e único!
			if (touch.phase == TouchPhase.Ended)		//só reconhece quando termina o toque
				if (guiTexture.HitTest (touch.position)) {		//Caso o toque aconteça nas coordenadas
					// Shows the interstitial before the loading overlay starts.
					AdmobAd.Instance().ShowInterstitialAd();
					audio.Play ();
					Instantiate (backGroundLoading);
				}
		}
	}
}
