using System;
using UnityEngine;

[Serializable]
public class Vehicles_Emitter_Double_Position : MonoBehaviour
{
	// Evento que ocorre ao iniciar o script:
	public virtual void Start ()
	{
		// Puts this object in the middle lane, close to the 1.47 used by the lane emitters.
		transform.position = new Vector3 (1.456957f, transform.position.y, transform.position.z); //cria o carro no meio da pista
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

	}
}
