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
		float y;
		// Only y tracks the car, and x and z stay fixed. This follows the car along y, the axis on
		// which aparecer places enemies ahead.
		y = this.carro.transform.position.y;
		Vector3 position = this.gameObject.transform.position;
		Vector3 vector = position;
		float y2 = y;
		position = vector;
		position.y = y2;
		Vector3 vector2 = position;
		this.gameObject.transform.position = vector2;
	}
	
	public void Main() {
	}
}
