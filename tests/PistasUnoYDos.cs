/*
 * Covers pista1 and pista2: the car's climb in y, sideways moves by tilt and arrows, obstacles and
 * goals, the camera and the Lerp marker.
 */
using UnityEngine;
using Xunit;

public class PistasUnoYDos : Prueba {
	[Fact]
	public void MoverseAvanzaSeInclinaYNoApagaLaPantalla() {
		Programa.Iniciar("pista1");
		Programa.Paso("1");
		Assert.Equal("(-5.00, 10.00, 4.00)", this.Donde("carro"));
		Assert.Equal(-1, Screen.sleepTimeout);
		Programa.Paso("0.5 -0.1");
		// Each second adds 10 to y, so the two halves give 15 and then 20; in x, the -0.1 tilt
		// moved +6 and RightArrow moved -5.
		Assert.Equal("(1.00, 15.00, 4.00)", this.Donde("carro"));
		Programa.Paso("0.5 0 RightArrow");
		Assert.Equal("(-4.00, 20.00, 4.00)", this.Donde("carro"));
	}

	[Fact]
	public void PistaUnoChocaYLlegaAPistaDos() {
		Programa.Iniciar("pista1");
		this.Chocar("obstaculo");
		Assert.Contains("chocado con obstaculo", this.salida.ToString());
		Assert.Equal("(-5.00, 0.00, 4.00)", this.Donde("carro"));
		Programa.Paso("12");
		Assert.Equal("pista2", Application.loadedLevelName);
	}

	[Fact]
	public void PistaDosConFlechasChoqueYMeta() {
		Programa.Iniciar("pista2");
		Programa.Paso("0.5 0 LeftArrow");
		Assert.Equal("(5.00, -150.00, 2.50)", this.Donde("carro"));
		Programa.Paso("0.3 0 RightArrow");
		// 0.3 s of RightArrow takes 3 off x and adds 3 to y, which is 10 units a second on each
		// axis.
		Assert.Equal("(2.00, -147.00, 2.50)", this.Donde("carro"));
		this.Chocar("obstaculo");
		Assert.Contains("chocado con obstaculo", this.salida.ToString());
		Assert.Equal("(0.00, -155.00, 2.50)", this.Donde("carro"));
		Programa.Paso("12");
		Assert.Equal("pista3", Application.loadedLevelName);
	}

	[Fact]
	public void LaCamaraSigueAlCarroEnY() {
		Programa.Iniciar("pista1");
		Programa.Paso("1 -0.1");
		// y follows the car's 10, while x stays at -5 despite the tilt.
		Assert.Equal("(-5.00, 10.00, -10.00)", this.Donde("camara"));
	}

	[Fact]
	public void LerpVaDeUnaMarcaALaOtraYLasSigue() {
		Programa.Iniciar("pista1");
		Programa.Paso("1");
		Assert.Equal("(-2.54, 64.08, 3.26)", this.Donde("medio"));
		this.Objeto("destino").transform.position = new Vector3(15, 210, 4);
		Programa.Paso("1.1");
		// Vector3.Lerp clamps t to 1, so once its fraction passes 1 the marker sits exactly on the
		// moved destino.
		Assert.Equal("(15.00, 210.00, 4.00)", this.Donde("medio"));
	}
}
