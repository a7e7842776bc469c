using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class movim_enemigo : MonoBehaviour {
	public GameObject origen;
	public Transform destinationPoint;
	public void Start() {
	}
	
	public void Update() {
	}
	
	public void OnTriggerEnter(Collider collision) {
		if (collision.gameObject.name == "destino")
		{
			Debug.Log("el enemigo ha chocado con el destino");
			// When an enemy reaches the goal, it is moved to this fixed x,z while keeping its y.
			// Each axis is set by copying the Vector3, because transform.position returns a copy.
			float x = 2.237782f;
			float z;
			Vector3 position = this.gameObject.transform.position;
			Vector3 vector3 = position;
			float x2 = x;
			position = vector3;
			position.x = x2;
			Vector3 vector2 = position;
			this.gameObject.transform.position = vector2;
			z = -1.518417f;
			position = this.gameObject.transform.position;
			Vector3 vector4 = position;
			float z2 = z;
			position = vector4;
			position.z = z2;
			Vector3 vector5 = position;
			this.gameObject.transform.position = vector5;
		}
	}
	
	public void Main() {
	}
}
