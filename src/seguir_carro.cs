/*
 * Each frame sets this object's y to carro's y and keeps its own x and z, so it follows the car
 * along y.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class seguir_carro : MonoBehaviour {
	public GameObject carro;
	public void Start() {
	}
	
	public void Update() {
		Vector3 position = this.gameObject.transform.position;
		position.y = this.carro.transform.position.y;
		this.gameObject.transform.position = position;
	}
	
	public void Main() {
	}
}
