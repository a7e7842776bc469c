/*
 * Every five seconds or so, spawns a copy of enemigo in one of two lanes (x -1 or 2.5), twenty
 * units above mi_personaje and turned by (90, 180, 0), then destroys it after five seconds.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class aparecer : MonoBehaviour {
	public int tiempo;
	public GameObject enemigo;
	public GameObject mi_personaje;
	public GameObject enemigo_girado;
	public object carriles;
	public void Start() {
	}
	
	public void Update() {
		// Fires once Time.time passes tiempo + 5, and tiempo starts at 0, so the first spawn comes
		// after five seconds.
		if (!(this.tiempo + 5 >= Time.time))
		{
			// Integer Range excludes its upper bound, so this gives 1 or 2.
			this.carriles = UnityEngine.Random.Range(1, 3);
			Debug.Log(RuntimeServices.op_Addition("carriles es: ", this.carriles));
			if (RuntimeServices.EqualityOperator(this.carriles, 1))
			{
				this.carriles = -1;
			}
			else
			{
				this.carriles = 2.5f;
			}
			this.enemigo_girado = (GameObject)UnityEngine.Object.Instantiate(this.enemigo, new Vector3(RuntimeServices.UnboxSingle(this.carriles), this.mi_personaje.transform.position.y + 20, 2.5f), this.transform.rotation);
			this.enemigo_girado.gameObject.transform.Rotate(new Vector3(90, 180, 0));
			this.tiempo = (int)Time.time;
		}
		UnityEngine.Object.Destroy(this.enemigo_girado, 5);
	}
	
	public void Main() {
	}
}
