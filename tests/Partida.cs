using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static and shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the start's own scenes and commands, as a player would.
/// </summary>
static class Partida
{
	public static readonly string[] colores = { "RED", "GREEN", "BLUE" };

	public static string Jugar(params string[] comandos)
	{
		string pantalla = "";
		foreach (string comando in comandos)
		{
			pantalla = Juego.Ejecutar(comando);
		}
		return pantalla;
	}
	public static string Escuela()
	{
		Juego.Iniciar();
		return Jugar("click START", "click OK");
	}
	public static T Script<T>(string nombre) where T : Component
	{
		return (T)Juego.Buscar(nombre).GetComponent(typeof(T));
	}
	public static float Distancia(GameObject a, GameObject b)
	{
		return (a.transform.position - b.transform.position).magnitude;
	}
	/// <summary>
	/// What the HUD may show after one of these lines.
	/// </summary>
	public static List<string> Lineas(UnityScript.Lang.Array frases, string color = "")
	{
		return Enumerable.Range(0, frases.length).Select(i => "hud: " + frases[i] + color).ToList();
	}
	public static string Cortar(string color)
	{
		return "key " + (System.Array.IndexOf(colores, color) + 1);
	}
	public static string Escapar()
	{
		Jugar("goto Keta", "key E", "goto Llave", "key E", "goto Libro", "key E", "goto Bomba", "key E");
		return Jugar(Cortar(objetosScript.nombreColor), "goto Salida");
	}
}
