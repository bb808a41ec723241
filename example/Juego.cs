// The start: builds the game's five scenes in code on the stand-in engine, loads the menu and turns
// typed commands, one a line, into frames and input. After each command it prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Juego
{
	const float paso = 1f / 60;
	const string ayuda = "commands: wait SECONDS, key E|1-5, click TEXT, goto NAME, look NAME, list";

	public static void Main()
	{
		Console.WriteLine(Iniciar());
		for (string linea; (linea = Console.ReadLine()) != null;)
		{
			if (linea.Trim() != "")
			{
				Console.WriteLine(Ejecutar(linea));
			}
		}
	}
	/// <summary>
	/// Scenes by the numbers that the scripts load: 0 menu, 1 the school, 2 the bomb exploded,
	/// 3 eaten by a ghost, 4 escaped.
	/// </summary>
	public static string Iniciar()
	{
		Motor.Reiniciar();
		Motor.escenas.AddRange(new Action[] { Menu, Escuela, Final<explotoBomba>, Final<teComieron>, () => new GameObject("Final").AddComponent<winscript>() });
		Motor.Cargar(0);
		Motor.Paso(paso);
		return ayuda + "\n" + Pantalla();
	}
	public static string Ejecutar(string comando)
	{
		string[] partes = comando.Trim().Split(' ', 2);
		string argumento = partes.Length > 1 ? partes[1].Trim() : "";
		int frames = 2;
		switch (partes[0])
		{
			case "wait":
				if (!float.TryParse(argumento, NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
				{
					goto default;
				}
				frames = (int)Math.Ceiling(segundos / paso);
				break;
			case "key":
				if (!Enum.TryParse(int.TryParse(argumento, out _) ? "Alpha" + argumento : argumento, true, out KeyCode tecla))
				{
					goto default;
				}
				// Down in one frame, up in the next, and one more for what the release shows.
				Input.Presionar(tecla);
				frames = 3;
				break;
			case "click":
				GUI.Clic(argumento);
				break;
			case "goto":
			case "look":
				GameObject objetivo = Buscar(argumento), jugador = GameObject.FindGameObjectWithTag("Player");
				if (!objetivo || !jugador)
				{
					return "nothing named " + argumento + " here";
				}
				// Beside it on the near side, inside the trigger that the object has.
				if (partes[0] == "goto")
				{
					jugador.transform.position = objetivo.transform.position + new Vector3(0, 0, -1.2f);
				}
				jugador.transform.LookAt(objetivo.transform.position);
				break;
			case "list":
				return string.Join("\n", Motor.Activos().Select(o => o.name + " [" + o.tag + "] " + o.transform.position));
			default:
				return ayuda;
		}
		for (int i = 0; i < frames; i++)
		{
			Motor.Paso(paso);
		}
		return Pantalla();
	}
	/// <summary>
	/// The active object with that name, or else with that tag.
	/// </summary>
	public static GameObject Buscar(string nombre)
	{
		return GameObject.Find(nombre) ?? GameObject.FindGameObjectWithTag(nombre);
	}
	static string Pantalla()
	{
		List<string> lineas = new List<string> { "scene " + Application.loadedLevel };
		lineas.AddRange(GUI.dibujado);
		GameObject reloj = GameObject.FindGameObjectWithTag("textoTimer"), hud = GameObject.FindGameObjectWithTag("GUITexto");
		if (reloj)
		{
			lineas.Add("bomb: " + ((TextMesh)reloj.GetComponent(typeof(TextMesh))).text);
		}
		if (hud)
		{
			GUIText texto = hud.guiText;
			lineas.Add("hud: " + texto.text + (texto.text != "" && texto.color.Equals(Color.magenta) ? " (magenta)" : ""));
		}
		return string.Join("\n", lineas);
	}

	static void Menu()
	{
		new GameObject("Menu").AddComponent<menuScript>();
	}
	static void Final<T>() where T : Component
	{
		GameObject final = new GameObject("Final");
		AudioSource sonido = final.AddComponent<AudioSource>();
		sonido.clip = new AudioClip(typeof(T).Name, 3);
		sonido.playOnAwake = true;
		final.AddComponent<T>();
	}
	/// <summary>
	/// The school: 25 spots five by five, ten apart, for the bomb, Keta, the key and the ghosts;
	/// five book spots in a row beside them; the exit, the TV, the computer and the microphone
	/// apart, their triggers on layer 14, which the player's rays pass through.
	/// </summary>
	static void Escuela()
	{
		GameObject hud = Objeto("HUD", new Vector3(0, 0, 0), "GUITexto");
		hud.AddComponent<GUIText>();
		hud.AddComponent<showText>();
		Objeto("Luz", new Vector3(0, 10, 0), "Light").AddComponent<Light>();
		Objeto("Reloj", new Vector3(0, 3, -5), "textoTimer").AddComponent<TextMesh>();
		GameObject jugador = Objeto("Jugador", new Vector3(-30, 1, -20), "Player");
		jugador.AddComponent<Camera>();
		Caja(jugador, 1, false);
		jugador.AddComponent<AudioSource>().clip = new AudioClip("persecucion", 4);
		jugador.AddComponent<multipleRaycast>().GUITexto = hud;

		spotsManager spots = new GameObject("SpotsManager").AddComponent<spotsManager>();
		spots.fantasma = Prefab("Fantasma", "Enemy", 3, true);
		spots.fantasma.AddComponent<AudioSource>();
		propiedadesEnemy enemigo = spots.fantasma.AddComponent<propiedadesEnemy>();
		enemigo.intense1 = new AudioClip("intense1", 5);
		enemigo.intense2 = new AudioClip("intense2", 5);
		spots.fantasma.AddComponent<FaceCamera>();
		spots.keta = Prefab("Keta", "Keta", 1, false);
		spots.keta.AddComponent<SiguePerso>();
		spots.llave = Prefab("Llave", "Llave", 3, true);
		spots.llave.AddComponent<objetosScript>();
		spots.bomba = Prefab("Bomba", "Bomba", 3, true);
		spots.bomba.AddComponent<objetosScript>().audioClip = new AudioClip("desactivar", 2);
		spots.spots = Enumerable.Range(0, 25).Select(i => Objeto("Spot " + i, new Vector3(i % 5 * 10, 1, i / 5 * 10))).ToArray();

		libroManager libros = new GameObject("LibroManager").AddComponent<libroManager>();
		libros.libro = Prefab("Libro", "Libro", 3, true);
		libros.libro.AddComponent<objetosScript>();
		libros.spotsLibro = Enumerable.Range(0, 5).Select(i => Objeto("SpotLibro " + i, new Vector3(60, 1, i * 10))).ToArray();

		Zona("Salida", new Vector3(-30, 1, 20)).AddComponent<exitScript>();
		Zona("Tele", new Vector3(-20, 1, -40)).AddComponent<teleScript>();
		Zona("Compu", new Vector3(-10, 1, -40)).AddComponent<compuScript>();
		Zona("Microfono", new Vector3(0, 1, -40)).AddComponent<micScript>();
	}
	static GameObject Objeto(string nombre, Vector3 posicion, string etiqueta = "Untagged")
	{
		GameObject objeto = new GameObject(nombre) { tag = etiqueta };
		objeto.transform.position = posicion;
		return objeto;
	}
	static GameObject Prefab(string nombre, string etiqueta, float lado, bool disparador)
	{
		GameObject prefab = Motor.Prefab(nombre);
		prefab.tag = etiqueta;
		Caja(prefab, lado, disparador);
		return prefab;
	}
	static GameObject Zona(string nombre, Vector3 posicion)
	{
		GameObject zona = Objeto(nombre, posicion);
		zona.layer = 14;
		Caja(zona, 3, true);
		return zona;
	}
	static void Caja(GameObject objeto, float lado, bool disparador)
	{
		BoxCollider caja = objeto.AddComponent<BoxCollider>();
		caja.size = Vector3.one * lado;
		caja.isTrigger = disparador;
	}
}
