/*
 * Drives the object along local z at velocidad units per second, steered sideways by device tilt.
 * Touching anything but "destino" puts it back at a fixed start, and reaching "destino" loads
 * pista2.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class moverse : MonoBehaviour {
	public int velocidad;
	public GameObject destino;
	public string equis;
	public moverse() {
		this.velocidad = -10;
	}
	
	public void Start() {
		// -1 keeps the screen from dimming during play.
		Screen.sleepTimeout = -1;
	}
	
	public void Update() {
		this.gameObject.transform.Translate(new Vector3(-2 * Input.acceleration.x, 0, this.velocidad * Time.deltaTime));
		if (Input.GetKey(KeyCode.RightArrow))
		{
			// With velocidad at -10, this moves 10 units per second toward local -x.
			this.gameObject.transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * this.velocidad);
		}
	}
	
	public void OnTriggerEnter(Collider collision) {
		if (collision.gameObject.name != "destino")
		{
			Debug.Log(RuntimeServices.op_Addition("chocado con ", collision.gameObject.name));
			this.gameObject.transform.position = new Vector3(-5, 0, 4);
		}
		if (collision.gameObject.name == "destino")
		{
			Application.LoadLevel("pista2");
		}
	}
	
	public void Main() {
	}
}
