/*
 * Downloads a record from url once at startup and shows it beside a running clock of time since
 * start, in minutes, two-digit seconds and two-digit hundredths. The coroutine resultado splits
 * the reply into mensajename and mensajetime. Update recomputes the clock fields every frame, and
 * OnGUI reads both sets of fields to draw labelled boxes.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class conectarp4 : MonoBehaviour {
	public string url;
	private string mensaje;
	private UnityScript.Lang.Array mensajename;
	private UnityScript.Lang.Array mensajetime;
	public GUIStyle estilo;
	private int minutos;
	private int segundos;
	private string segundos_string;
	private int segundos_redondos;
	private string centesimas;
	public conectarp4() {
		this.url = "localhost/unity_acelerometro/records.php";
	}
	
	public void Start() {
		// Fetches the record once at startup; OnGUI draws it once the request has completed.
		this.StartCoroutine_Auto(this.resultado());
	}
	
	public void Update() {
		// Example: at Time.time 75.3, minutos is 1 and segundos is 15.
		this.minutos = (int)(Time.time / 60);
		this.segundos = (int)(Time.time - this.minutos * 60);
		// Pads one-digit seconds, so 7 shows as "07".
		if (this.segundos.ToString().Length == 1)
		{
			this.segundos_string = RuntimeServices.op_Addition("0", this.segundos.ToString());
		}
		else
		{
			this.segundos_string = this.segundos.ToString();
		}
		this.segundos_redondos = (int)Time.time;
		// Centesimas are cut from the text of Time.time just past the decimal point, whose
		// position depends on the digit count of the whole seconds. For example, 12.345 has two
		// digits, so Substring(3, 2) gives "34". Seven fixed decimals keep two digits past the
		// separator.
		if (this.segundos_redondos.ToString().Length == 1)
		{
			this.centesimas = Time.time.ToString("F7").Substring(2, 2);
		}
		if (this.segundos_redondos.ToString().Length == 2)
		{
			this.centesimas = Time.time.ToString("F7").Substring(3, 2);
		}
		if (this.segundos_redondos.ToString().Length == 3)
		{
			this.centesimas = Time.time.ToString("F7").Substring(4, 2);
		}
		// From 10000 seconds on, no branch matches and centesimas keeps its last value.
		if (this.segundos_redondos.ToString().Length == 4)
		{
			this.centesimas = Time.time.ToString("F7").Substring(5, 2);
		}
	}
	
	public new void OnGUI() {
		GUI.Box(new Rect(10, 140, 150, 20), "Pista 1", this.estilo);
		GUI.Box(new Rect(10, 160, 150, 20), "Record", this.estilo);
		// mensajename stays null until the request succeeds, so the record rows are skipped while
		// loading or after an error.
		if (this.mensajename != null)
		{
			// Index 1 is the text after the first '¬' here and after the first '*' below, so the
			// reply needs at least one of each separator.
			GUI.Box(new Rect(10, 180, 150, 20), this.mensajename[1].ToString(), this.estilo);
			GUI.Box(new Rect(10, 200, 150, 20), this.mensajetime[1].ToString(), this.estilo);
		}
		GUI.Box(new Rect(10, 230, 150, 20), "Tu tiempo:", this.estilo);
		// Example: 1 minute, 15 seconds and 0.34 shows as "1:15:34".
		GUI.Box(new Rect(10, 250, 150, 20), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.minutos, ":"), this.segundos_string), ":"), this.centesimas), this.estilo);
	}
	
	public System.Collections.IEnumerator resultado() {
		WWW hs_get;
		hs_get = new WWW(this.url);
		// Suspends the coroutine until the download finishes or fails.
		yield return hs_get;
		if (!string.IsNullOrEmpty(hs_get.error))
		{
			MonoBehaviour.print(RuntimeServices.op_Addition("ERROR: ", hs_get.error));
		}
		else
		{
			this.mensaje = hs_get.text;
			this.mensajetime = (UnityScript.Lang.Array)this.mensaje.Split(new char[]
				{
					'*'
				});
			this.mensajename = (UnityScript.Lang.Array)this.mensaje.Split(new char[]
				{
					'¬'
				});
			Debug.Log(RuntimeServices.op_Addition("El nombre es: ", this.mensajename[1]));
			Debug.Log(RuntimeServices.op_Addition("el mensaje es: ", this.mensaje));
		}
	}
	
	public void Main() {
	}
}
