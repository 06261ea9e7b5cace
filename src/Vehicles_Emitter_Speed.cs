using System;
using UnityEngine;

[Serializable]
public class Vehicles_Emitter_Speed : MonoBehaviour
{
	int speed = 24;
	public Transform player;
	public float SurpassDistance = 3f;
	
	// Evento que ocorre ao iniciar o script:
	public virtual void Start ()
	{
		player = GameObject.Find ("Player").transform;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Moves at 24, the same speed as the emitters.
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
		
		//destruir os recursos gerados quando eles chegam no limite
		
		if (transform.position.z <= player.transform.position.z - SurpassDistance) {
			Destroy(this.gameObject);
		}
	}
}
