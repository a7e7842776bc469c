/*
 * When the object enters a trigger named "destino", it jumps to fixed x and z values and keeps its
 * height.
 */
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
			// position is a copy, so each changed axis is written back through transform.position.
			Vector3 position = this.gameObject.transform.position;
			position.x = 2.237782f;
			this.gameObject.transform.position = position;
			position = this.gameObject.transform.position;
			position.z = -1.518417f;
			this.gameObject.transform.position = position;
		}
	}
	
	public void Main() {
	}
}
