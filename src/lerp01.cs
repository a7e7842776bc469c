using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class lerp01 : MonoBehaviour {
	public Transform startMarker;
	public Transform endMarker;
	public float speed;
	private float startTime;
	public void Start() {
		this.startTime = Time.time;
	}
	
	public void Update() {
		// The object goes from startMarker to endMarker, speed of the way each second since Start.
		this.transform.position = Vector3.Lerp(this.startMarker.position, this.endMarker.position, (Time.time - this.startTime) * this.speed);
	}
	
	public void Main() {
	}
}
