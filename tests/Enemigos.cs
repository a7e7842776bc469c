/*
 * Checks on pista1 when and where an enemy clone appears, what hitting it does to the car, and
 * that clones go away and that one reaching the goal moves on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Enemigos : Prueba {
	[Fact]
	public void AparecerPoneEnemigosDelanteYLosQuita() {
		Programa.Iniciar("pista1");
		Programa.Paso("4.9");
		Assert.Null(this.Objeto("enemigo(Clone)"));
		Programa.Paso("0.2");
		Assert.Matches("carriles es: [12]", this.salida.ToString());
		GameObject enemigo = this.Objeto("enemigo(Clone)");
		Assert.Contains(this.Donde("enemigo(Clone)"), new[] { "(-1.00, 70.00, 2.50)", "(2.50, 70.00, 2.50)" });
		// Quaternion has no Equals of its own, so its four floats are compared one by one.
		Assert.Equal(Quaternion.Euler(new Vector3(90, 180, 0)), enemigo.transform.rotation);
		this.Chocar("enemigo(Clone)");
		Assert.Contains("chocado con enemigo(Clone)", this.salida.ToString());
		Assert.Equal("(-5.00, 0.00, 4.00)", this.Donde("carro"));
		// Five seconds on, the first clone is gone and exactly one other clone stands.
		Programa.Paso("5");
		Assert.DoesNotContain(enemigo, Engine.objects);
		Assert.Single(Engine.objects, o => o.name == "enemigo(Clone)");
	}

	[Fact]
	public void ElEnemigoQueLlegaALaMetaSeMueve() {
		Programa.Iniciar("pista1");
		Programa.Paso("10.1");
		Assert.Contains("el enemigo ha chocado con el destino", this.salida.ToString());
		Assert.Equal("(2.24, 120.00, -1.52)", this.Donde("enemigo(Clone)"));
	}
}
