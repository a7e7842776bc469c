/*
 * Moves like moverse, with an added left-arrow step. A crash returns the object to (0, -155, 2.5),
 * and "destino" loads pista3.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class moverse_pista2 : MonoBehaviour {
	public int velocidad;
	public GameObject destino;
	public string equis;
	public moverse_pista2() {
		this.velocidad = -10;
	}
	
	public void Start() {
		Screen.sleepTimeout = -1;
	}
	
	public void Update() {
		this.gameObject.transform.Translate(new Vector3(-2 * Input.acceleration.x, 0, this.velocidad * Time.deltaTime));
		if (Input.GetKey(KeyCode.RightArrow))
		{
			this.gameObject.transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * this.velocidad);
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			// velocidad is negative, so this moves toward local +x, opposite to the right-arrow
			// step.
			this.gameObject.transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * this.velocidad);
		}
	}
	
	public void OnTriggerEnter(Collider collision) {
		// The two name checks exclude each other, so each trigger either respawns the object or
		// loads the next level.
		if (collision.gameObject.name != "destino")
		{
			Debug.Log(RuntimeServices.op_Addition("chocado con ", collision.gameObject.name));
			this.gameObject.transform.position = new Vector3(0, -155, 2.5f);
		}
		if (collision.gameObject.name == "destino")
		{
			Application.LoadLevel("pista3");
		}
	}
	
	public void Main() {
	}
}
