/*
 * Drives a car on pista4 to pista7. It moves along its forward axis at velocidad per second and
 * turns with tilt or the arrow keys, while two on-screen buttons change velocidad, keeping it
 * between about -10 and 0, so motion runs toward local -z. Reaching "destino" advances the cycle
 * pista4, 5, 6, 7 and back to 4. Other triggers either respawn and stop the car, or cut its speed
 * to a third inside a puddle, which OnTriggerExit restores.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class moverse_pista3 : MonoBehaviour {
	public float velocidad;
	public GameObject destino;
	public string equis;
	public Texture acelerador;
	public Texture freno;
	public object script_admob;
	public float delayTimer;
	public float lastClick;
	public moverse_pista3() {
		this.delayTimer = 0.25f;
	}
	
	public void Start() {
		Screen.SetResolution(768, 1024, true);
		Screen.sleepTimeout = -1;
		Debug.Log(Screen.height);
	}
	
	public void Update() {
		if (Input.GetKey(KeyCode.Escape))
		{
			// On Android the Back key reports as Escape, so this quits the app.
			Application.Quit();
		}
		this.gameObject.transform.Translate(Vector3.forward * this.velocidad * Time.deltaTime);
		// Turns 10 degrees per frame per unit of sideways tilt.
		this.gameObject.transform.Rotate(new Vector3(0, 10 * Input.acceleration.x, 0));
		if (Input.GetKey(KeyCode.RightArrow))
		{
			this.gameObject.transform.Rotate(new Vector3(0, 1, 0));
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			this.gameObject.transform.Rotate(new Vector3(0, -1, 0));
		}
	}
	
	public void OnTriggerEnter(Collider collision) {
		Debug.Log("ha chocado");
		if (collision.gameObject.name == "destino")
		{
			if (Application.loadedLevelName == "pista4")
			{
				Application.LoadLevel("pista5");
			}
			if (Application.loadedLevelName == "pista5")
			{
				Application.LoadLevel("pista6");
			}
			if (Application.loadedLevelName == "pista6")
			{
				Application.LoadLevel("pista7");
			}
			if (Application.loadedLevelName == "pista7")
			{
				Application.LoadLevel("pista4");
			}
		}
		else
		{
			// Crashes on pista4 to pista6 respawn and stop the car; a puddle only slows it.
			if (Application.loadedLevelName == "pista4" && collision.gameObject.name != "charco_colision")
			{
				this.gameObject.transform.position = new Vector3(7.7f, 0.8f, -2.2f);
				this.velocidad = 0;
			}
			if (Application.loadedLevelName == "pista5" && collision.gameObject.name != "charco_colision")
			{
				this.gameObject.transform.position = new Vector3(1, -8.5f, -4);
				this.velocidad = 0;
			}
			if (Application.loadedLevelName == "pista6" && collision.gameObject.name != "charco_colision")
			{
				this.gameObject.transform.position = new Vector3(20, -4.5f, -1.5f);
				this.velocidad = 0;
			}
			if (collision.gameObject.name == "charco_colision")
			{
				Debug.Log("se choco con el charco");
				// Dividing here and multiplying by 3 on exit restores the speed, provided the
				// buttons left it unchanged in between.
				this.velocidad /= 3;
			}
			else
			{
				if (Application.loadedLevelName == "pista7")
				{
					this.gameObject.transform.position = new Vector3(7.5f, -8, -32.5f);
					this.velocidad = 0;
				}
			}
		}
	}
	
	public void OnTriggerExit(Collider other) {
		if (other.gameObject.name == "charco_colision")
		{
			this.velocidad *= 3;
		}
	}
	
	public new void OnGUI() {
		// RepeatButton is true on every GUI pass while held. lastClick limits changes to one per
		// delayTimer seconds, and both buttons share it.
		if (GUI.RepeatButton(new Rect(Screen.width - 150, Screen.height - 150, 140, 140), this.acelerador, GUIStyle.none))
		{
			this.delayTimer = 0.25f;
			if (!(Time.time - this.lastClick <= this.delayTimer))
			{
				if (!(this.velocidad <= -10))
				{
					// Each step adds 0.2 of reverse speed, so from 0 about 50 steps, some 12.5
					// seconds, reach -10.
					this.velocidad -= 0.2f;
				}
				this.lastClick = Time.time;
			}
		}
		if (GUI.RepeatButton(new Rect(10, Screen.height - 150, 140, 140), this.freno, GUIStyle.none))
		{
			this.delayTimer = 0.1f;
			if (!(Time.time - this.lastClick <= this.delayTimer))
			{
				if (!(this.velocidad >= 0))
				{
					this.velocidad += 1;
				}
				// A step can overshoot, since -0.4 + 1 = 0.6, so speed is clamped to 0.
				if (!(this.velocidad <= 0))
				{
					this.velocidad = 0;
				}
				this.lastClick = Time.time;
			}
		}
	}
	
	public void Main() {
	}
}
