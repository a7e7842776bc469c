/*
 * Checks the record shown from a server: a TCP listener on a free loopback port answers one
 * request or, once stopped, refuses the connection, and the GUI texts are then compared.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class Records : Prueba {
	private TcpListener escucha = new TcpListener(IPAddress.Loopback, 0);

	private string Url() {
		this.escucha.Start();
		// Port 0 lets the system pick a free port; the URL has no scheme, which WWW adds.
		return "127.0.0.1:" + ((IPEndPoint)this.escucha.LocalEndpoint).Port + "/unity_acelerometro/records.php";
	}

	[Fact]
	public void MuestraElRecordYElTiempo() {
		Programa.Iniciar("pista1", this.Url());
		Task.Run(() => {
			using Socket cliente = this.escucha.AcceptSocket();
			cliente.Receive(new byte[4096]);
			byte[] cuerpo = Encoding.UTF8.GetBytes("¬Ana¬*1:02:45*");
			// Content-Length counts the UTF-8 bytes, and each ¬ takes two of them.
			cliente.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Length: " + cuerpo.Length + "\r\n\r\n").Concat(cuerpo).ToArray());
		});
		this.Esperar(() => Engine.gui.Contains("Ana"));
		Time.time = 65.25f;
		// Frame first adds Time.deltaTime to Time.time, so the time shown is 65.25 plus the
		// current deltaTime; the test below zeroes deltaTime to get exactly 1:05:00.
		Engine.Frame();
		Assert.Equal(new[] { "Pista 1", "Record", "Ana", "1:02:45", "Tu tiempo:", "1:05:26" }, Engine.gui);
		Assert.Contains("El nombre es: Ana", this.salida.ToString());
		Assert.Contains("el mensaje es: ¬Ana¬*1:02:45*", this.salida.ToString());
	}

	[Fact]
	public void SinServidorAvisaYSigue() {
		string url = this.Url();
		this.escucha.Stop();
		Programa.Iniciar("pista1", url);
		this.Esperar(() => this.salida.ToString().Contains("ERROR: "));
		Programa.Paso("1");
		Time.deltaTime = 0;
		Time.time = 65;
		Engine.Frame();
		Assert.Matches("ERROR: .*refused", this.salida.ToString());
		Assert.DoesNotContain("Exception", this.salida.ToString());
		Assert.Equal(new[] { "Pista 1", "Record", "Tu tiempo:", "1:05:00" }, Engine.gui);
	}
}
