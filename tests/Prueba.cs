// Lo común a las pruebas: la salida de la consola y los objetos del nivel por su nombre. El motor
// guarda su estado en estáticos, así que las pruebas corren de una en una.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba {
	protected StringWriter salida = new StringWriter();

	protected Prueba() {
		Console.SetOut(this.salida);
	}

	protected GameObject Objeto(string nombre) => Engine.objects.Find(o => o.name == nombre);

	protected string Donde(string nombre) => this.Objeto(nombre).transform.position.ToString();

	protected T Script<T>(string nombre) => this.Objeto(nombre).components.OfType<T>().First();

	// Pone el carro sobre el objeto y corre un cuadro.
	protected void Chocar(string nombre) {
		this.Objeto("carro").transform.position = this.Objeto(nombre).transform.position;
		Engine.Frame();
	}

	// Corre cuadros, con tiempo real entre ellos, hasta que llega lo esperado.
	protected void Esperar(Func<bool> hecho) {
		for (int i = 0; i < 300 && !hecho(); i++) {
			Thread.Sleep(10);
			Engine.Frame();
		}
	}
}
