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
	public void Start() {
	}
	
	public void Update() {
		// The third argument is a fraction between the markers, clamped to 0..1, not a speed; a
		// constant value leaves the object fixed.
		this.transform.position = Vector3.Lerp(this.startMarker.position, this.endMarker.position, this.speed);
	}
	
	public void Main() {
	}
}
