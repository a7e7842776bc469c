// The host's part of the engine: builds each level's objects in code and runs frames from typed
// input, a line a step: seconds [tilt] [keys] [x,y]. After each step it prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Programa {
	public static string url;

	/// <summary>
	/// Reads one step per line until input ends or a script sets Engine.quit, then prints the level
	/// name, the time, every object's position and every GUI text. Without arguments it starts
	/// "pista1" with no URL.
	/// </summary>
	public static void Main(string[] args) {
		Iniciar(args.Length > 0 ? args[0] : "pista1", args.Length > 1 ? args[1] : null);
		string linea;
		while (!Engine.quit && (linea = Console.ReadLine()) != null) {
			Paso(linea);
			Console.WriteLine(Application.loadedLevelName + " t=" + Time.time.ToString("0.00"));
			foreach (GameObject o in Engine.objects) {
				Console.WriteLine("  " + o.name + " " + o.transform.position);
			}
			foreach (string texto in Engine.gui) {
				Console.WriteLine("  [" + texto + "]");
			}
		}
	}

	public static void Iniciar(string nivel, string url = null) {
		Programa.url = url;
		// Time starts at zero and advances a fixed 1/60 s per frame. Engine.build must be set
		// before Load, so that Load can create the level's objects through Construir.
		Time.time = 0;
		Time.deltaTime = 1 / 60f;
		Engine.quit = false;
		Engine.build = Construir;
		Engine.Load(nivel);
	}

	public static void Paso(string linea) {
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) {
			return;
		}
		// For example, "2 0.5 LeftArrow 3,4" tilts x by 0.5, holds LeftArrow and touches (3,4,0)
		// for 120 frames. A "-" or a missing field means no keys or no touch, and tilt defaults to
		// 0.
		Input.acceleration = new Vector3(p.Length > 1 ? float.Parse(p[1]) : 0, 0, 0);
		Input.keys = p.Length > 2 && p[2] != "-" ? p[2].Split(',').Select(Enum.Parse<KeyCode>).ToHashSet() : new HashSet<KeyCode>();
		float[] punto = p.Length > 3 && p[3] != "-" ? p[3].Split(',').Select(float.Parse).ToArray() : null;
		Engine.touch = punto == null ? null : new Vector3(punto[0], punto[1], 0);
		// The seconds are rounded to whole frames, so 0.5 gives 30 and 0.001 gives none. The loop
		// stops early once a frame sets quit.
		for (int i = (int)Math.Round(float.Parse(p[0]) * 60); i > 0 && !Engine.quit; i--) {
			Engine.Frame();
		}
	}

	private static GameObject Objeto(string nombre, Vector3 posicion, Vector3? caja = null) {
		GameObject o = new GameObject(nombre);
		o.transform.position = posicion;
		// A collider is added only when a box is given, and its size is that box.
		if (caja != null) {
			o.AddComponent<Collider>().size = caja.Value;
		}
		return o;
	}

	private static void Construir(string nivel) {
		Vector3 uno = new Vector3(1, 1, 1);
		if (nivel == "pista1" || nivel == "pista2") {
			// The car travels along +y, where aparecer places enemies and seguir_carro follows it; on the
			// way, straight on, the second enemy lands on destino.
			GameObject carro = Objeto("carro", nivel == "pista1" ? new Vector3(-5, 0, 4) : new Vector3(0, -155, 2.5f), new Vector3(1, 1, 4));
			carro.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
			Vector3 inicio = carro.transform.position;
			// The goal is 120 units ahead along +y, 12 wide, and centred on x = 0 whatever the
			// car's x.
			GameObject destino = Objeto("destino", new Vector3(0, inicio.y + 120, 2.5f), new Vector3(12, 1, 4));
			Objeto("obstaculo", inicio + new Vector3(-3, 15, 0), uno);
			Objeto("camara", new Vector3(inicio.x, inicio.y, -10)).AddComponent<seguir_carro>().carro = carro;
			lerp01 medio = Objeto("medio", inicio).AddComponent<lerp01>();
			medio.startMarker = carro.transform;
			medio.endMarker = destino.transform;
			medio.speed = 0.5f;
			// On pista2 the car gets moverse_pista2, and the level has no enemy, spawner or
			// scoreboard.
			if (nivel == "pista2") {
				carro.AddComponent<moverse_pista2>();
				return;
			}
			carro.AddComponent<moverse>();
			GameObject enemigo = Objeto("enemigo", new Vector3(0, -1000, 0), uno);
			enemigo.AddComponent<movim_enemigo>();
			aparecer generador = Objeto("generador", inicio).AddComponent<aparecer>();
			generador.enemigo = enemigo;
			generador.mi_personaje = carro;
			conectarp4 marcador = Objeto("marcador", inicio).AddComponent<conectarp4>();
			marcador.estilo = new GUIStyle();
			// A URL passed on the command line replaces the component's own; otherwise its default
			// stays.
			marcador.url = url ?? marcador.url;
			return;
		}
		// Pistas 3 to 7: the car starts at its level's respawn point and travels along its own -z.
		Vector3 salida = nivel switch {
			"pista4" => new Vector3(7.7f, 0.8f, -2.2f),
			"pista5" => new Vector3(1, -8.5f, -4),
			"pista6" => new Vector3(20, -4.5f, -1.5f),
			"pista7" => new Vector3(7.5f, -8, -32.5f),
			_ => new Vector3(0, 0, 0)
		};
		// Any level not listed above, pista3 included, starts at the origin. The goal is 30 units
		// along -z.
		moverse_pista3 motor = Objeto("carro", salida, uno).AddComponent<moverse_pista3>();
		motor.acelerador = new Texture();
		motor.freno = new Texture();
		Objeto("destino", salida + new Vector3(0, 0, -30), uno);
		Objeto("obstaculo", salida + new Vector3(-5, 0, -5), uno);
		// Only pista7 has the puddle, 10 units along the way.
		if (nivel == "pista7") {
			Objeto("charco_colision", salida + new Vector3(0, 0, -10), uno);
		}
	}
}
