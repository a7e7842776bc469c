/*
 * Covers pista3 to pista7: the touch pedals that speed up and brake, turning by tilt and arrows,
 * Escape, the goal's cycle of levels, and obstacles and the puddle.
 */
using UnityEngine;
using Xunit;

public class PistasTresASiete : Prueba {
	[Fact]
	public void LosPedalesAceleranYFrenan() {
		Programa.Iniciar("pista3");
		Programa.Paso("1 0 - 688,944");
		Assert.Equal(768, Screen.width);
		Assert.Contains("1024", this.salida.ToString());
		moverse_pista3 motor = this.Script<moverse_pista3>("carro");
		Assert.Equal(-0.6f, motor.velocidad, 3);
		Programa.Paso("20 0 - 688,944");
		Assert.InRange(motor.velocidad, -10.2f, -10f);
		Programa.Paso("0.5 0 - 80,944");
		Assert.Equal(-5.2f, motor.velocidad, 3);
		Programa.Paso("2 0 - 80,944");
		Assert.Equal(0, motor.velocidad);
		// Speed is negative going forward: the car ends with x and y at 0 and z below -100.
		Vector3 p = this.Objeto("carro").transform.position;
		Assert.Equal("(0.00, 0.00)", $"({p.x:0.00}, {p.y:0.00})");
		Assert.True(p.z < -100);
	}

	[Fact]
	public void GiraConLaInclinacionYLasFlechasYSaleConEscape() {
		Programa.Iniciar("pista3");
		Transform carro = this.Objeto("carro").transform;
		Programa.Paso("0.5 0 RightArrow");
		// Arrows turn 60 degrees a second: 0.5 s gives 30 degrees (sin 0.50, cos 0.87); the -0.05
		// tilt then takes 15 back, and 0.75 s of LeftArrow ends at -30.
		Assert.Equal("(0.50, 0.00, 0.87)", (carro.rotation * Vector3.forward).ToString());
		Programa.Paso("0.5 -0.05");
		Assert.Equal("(0.26, 0.00, 0.97)", (carro.rotation * Vector3.forward).ToString());
		Programa.Paso("0.75 0 LeftArrow");
		Assert.Equal("(-0.50, 0.00, 0.87)", (carro.rotation * Vector3.forward).ToString());
		Programa.Paso("1 0 Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LaMetaLlevaDeCuatroASieteYVuelve() {
		Programa.Iniciar("pista4");
		foreach (string siguiente in new[] { "pista5", "pista6", "pista7", "pista4" }) {
			this.Chocar("destino");
			// Chocar's frame ends by loading the next level, so the name has already changed.
			Assert.Equal(siguiente, Application.loadedLevelName);
		}
	}

	[Fact]
	public void ChoquesVuelvenALaSalidaYElCharcoFrena() {
		foreach (string pista in new[] { "pista4", "pista5", "pista6", "pista7" }) {
			Programa.Iniciar(pista);
			// Un charco también en el origen; en pista7 se pisa el suyo, que va primero.
			new GameObject("charco_colision").AddComponent<Collider>();
			string salida = this.Donde("carro");
			moverse_pista3 motor = this.Script<moverse_pista3>("carro");
			motor.velocidad = -5;
			this.Chocar("obstaculo");
			Assert.Equal(salida, this.Donde("carro"));
			Assert.Equal(0, motor.velocidad);
			motor.velocidad = -9;
			this.Chocar("charco_colision");
			// The puddle leaves a third of the speed, -9 to -3; one frame off it, which sends
			// OnTriggerExit, gives -9 back.
			Assert.Equal(-3, motor.velocidad, 3);
			this.Objeto("carro").transform.position = new Vector3(0, 100, 0);
			Engine.Frame();
			Assert.Equal(-9, motor.velocidad, 3);
		}
	}
}
