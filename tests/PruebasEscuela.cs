/*
 * Plays the school scene through the same typed commands as the console: each test starts a fresh
 * run with Partida.Escuela and then checks the printed screen, object positions, audio sources and
 * saved PlayerPrefs. Each command steps whole frames of 1/60 s, so "wait S" runs ceil(60·S) frames
 * and the other commands run two or three. Objects placed at random are found through
 * Juego.Buscar, which falls back to the tag when no active object has the name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Partida;

public class PruebasEscuela
{
	[Fact]
	public void CadaObjetoEmpiezaEnSuLugar()
	{
		// Index of the spot whose x and z lie within 0.1 of the named object's, or -1 when none
		// does; y is left out because the key and the bomb sit below their spot's height of 1.
		int Lugar(GameObject[] lugares, string nombre)
		{
			Vector3 posicion = Juego.Buscar(nombre).transform.position;
			return System.Array.FindIndex(lugares, l => Math.Abs(l.transform.position.x - posicion.x) < 0.1f && Math.Abs(l.transform.position.z - posicion.z) < 0.1f);
		}
		// Loads the school until the book has stood on a spot up to the third and on one after it.
		bool[] vistos = new bool[2];
		for (int intento = 0; intento < 60 && !vistos.All(v => v); intento++)
		{
			Escuela();
			int[] ocupados = new[] { "Bomba", "Keta", "Llave", "Enemy" }.Select(n => Lugar(Script<spotsManager>("SpotsManager").spots, n)).ToArray();
			Assert.DoesNotContain(-1, ocupados);
			Assert.Equal(4, ocupados.Distinct().Count());
			// Spots stand at y 1, so the key must sit at -1.05 and the bomb 0.45 lower, at -1.5,
			// to three decimals.
			Assert.Equal(1 - 2.05f, Juego.Buscar("Llave").transform.position.y, 3);
			Assert.Equal(1 - 2.05f - 0.45f, Juego.Buscar("Bomba").transform.position.y, 3);
			GameObject[] lugaresLibro = Script<libroManager>("LibroManager").spotsLibro;
			int libro = Lugar(lugaresLibro, "Libro");
			Assert.Equal(lugaresLibro[libro].transform.position.y, Juego.Buscar("Libro").transform.position.y);
			// Book spots 0 to 2 (z 0 to 20) leave the book's forward x at 0, while spots 3 and 4
			// turn it to face -x.
			Assert.Equal(libro > 2 ? -1 : 0, Juego.Buscar("Libro").transform.TransformDirection(Vector3.forward).x, 3);
			vistos[libro > 2 ? 1 : 0] = true;
		}
		Assert.All(vistos, Assert.True);
		spotsManager spots = Script<spotsManager>("SpotsManager");
		// A bomb still above zero after the drop stays there.
		GameObject alta = (GameObject)UnityEngine.Object.Instantiate(spots.bomba, new Vector3(0, 4, 100), Quaternion.identity);
		Jugar("wait 0.02");
		// "wait 0.02" steps two frames, and the copy placed at y 4 ends 2.05 lower, at 1.95.
		Assert.Equal(4 - 2.05f, alta.transform.position.y, 3);
	}

	[Fact]
	public void LaCuentaAtrasTerminaEnExplosion()
	{
		// 6:59 is 419 seconds, read by both the label and the clock text right after the menu; 419
		// more seconds bring the label to 0:0.
		Assert.Contains("BOMB TIMER: 6:59\nbomb: 6:59", Escuela());
		Assert.Contains("BOMB TIMER: 0:0", Jugar("wait 419"));
		Assert.StartsWith("scene 2", Jugar("wait 2"));
	}

	[Fact]
	public void ElFantasmaVistoPersigueVuelveYCome()
	{
		Escuela();
		GameObject fantasma = Juego.Buscar("Enemy"), jugador = Juego.Buscar("Player"), luz = Juego.Buscar("Light");
		Vector3 lugar = fantasma.transform.position;
		jugador.transform.position = lugar + new Vector3(-7, 0, 0);
		// Layer 14 neither blocks the ray nor counts as what it meets.
		Juego.Buscar("Tele").transform.position = lugar + new Vector3(-3.5f, 0, 0);
		Jugar("look Enemy");
		float antes = Distancia(fantasma, jugador);
		// Half a second is 30 frames, in which the ghost closes in on the player.
		Jugar("wait 0.5");
		Assert.True(Distancia(fantasma, jugador) < antes);
		Assert.True(((AudioSource)jugador.GetComponent(typeof(AudioSource))).isPlaying);
		Assert.True(((AudioSource)fantasma.GetComponent(typeof(AudioSource))).isPlaying);
		// Looking up at open sky, where no ray meets anything, stops the chase.
		Juego.Buscar("Tele").transform.position = jugador.transform.position + new Vector3(-7, 30, 0);
		Jugar("look Tele");
		antes = Distancia(fantasma, jugador);
		Jugar("wait 0.5");
		Assert.True(Distancia(fantasma, jugador) > antes);
		Jugar("goto Keta");
		antes = (fantasma.transform.position - lugar).magnitude;
		Jugar("wait 1");
		Assert.True((fantasma.transform.position - lugar).magnitude < antes);
		// "goto Enemy" puts the player 1.2 in front of the ghost, inside its 3-wide trigger, and
		// scene 3 loads within the two frames; only SetActive changes activeSelf, so the old light
		// was switched off before the load.
		Assert.StartsWith("scene 3", Jugar("goto Enemy"));
		Assert.False(luz.activeSelf);
	}

	[Fact]
	public void KetaSigueAlJugadorYTraeFantasmasMasRapidos()
	{
		Escuela();
		string pantalla = Jugar("goto Keta", "key E");
		Assert.Contains(pantalla.Split('\n').Last(), Lineas(Script<multipleRaycast>("Player").frasesKeta, " (magenta)"));
		UnityScript.Lang.Array fantasmas = Script<spotsManager>("SpotsManager").fantasmasEnPantalla;
		Assert.Equal(6, fantasmas.length);
		// After Keta is picked up there are six ghosts, and each of the five new ones has a larger
		// smoothTime than the first.
		Assert.All(Enumerable.Range(1, 5), i => Assert.True(((GameObject)fantasmas[i]).GetComponent(typeof(propiedadesEnemy)) is propiedadesEnemy nuevo && nuevo.smoothTime > ((propiedadesEnemy)((GameObject)fantasmas[0]).GetComponent(typeof(propiedadesEnemy))).smoothTime));
		Jugar("goto Salida");
		float antes = Distancia(Juego.Buscar("Keta"), Juego.Buscar("Player"));
		Jugar("wait 1");
		Assert.True(Distancia(Juego.Buscar("Keta"), Juego.Buscar("Player")) < antes);
	}

	[Fact]
	public void LaLlaveSeToma()
	{
		Escuela();
		Assert.EndsWith("hud: That's the second biggest key I've ever seen.", Jugar("goto Llave", "key E"));
		Assert.Null(Juego.Buscar("Llave"));
		Assert.Equal(6, Script<spotsManager>("SpotsManager").fantasmasEnPantalla.length);
	}

	[Fact]
	public void ElLibroDiceQueCableCortar()
	{
		Escuela();
		string pantalla = Jugar("goto Libro", "key E");
		Assert.EndsWith("hud: It only says 'Just cut the " + objetosScript.nombreColor + " one'.", pantalla);
		Assert.Contains(objetosScript.nombreColor, colores);
		Assert.Null(Juego.Buscar("Libro"));
	}

	[Fact]
	public void SinLibroElMenuDeCablesCancelaSeCierraYExplota()
	{
		Escuela();
		Assert.Contains("SELECT OPTION:\n1. CUT RED WIRE", Jugar("goto Bomba", "key E"));
		string pantalla = Jugar("key 5");
		Assert.DoesNotContain("SELECT OPTION", pantalla);
		Assert.EndsWith("hud: I don't know anything about bombs. I need more info.", pantalla);
		Jugar("key E", "goto Salida");
		// After moving away, key 1 leaves the school loaded; back at the bomb without the book,
		// key 2 cuts GREEN, the bomb goes off and that colour is saved.
		Assert.StartsWith("scene 1", Jugar("key 1"));
		Assert.StartsWith("scene 2", Jugar("goto Bomba", "key E", "key 2"));
		Assert.Equal("GREEN", PlayerPrefs.GetString("color"));
	}

	[Fact]
	public void ConLibroElColorEquivocadoExplota()
	{
		Escuela();
		Jugar("goto Libro", "key E");
		Assert.EndsWith("hud: I should do what the book says.", Jugar("goto Bomba", "key E", "key 5"));
		string otro = colores.First(c => c != objetosScript.nombreColor);
		// Cortar maps a colour to its place in colores plus one, so GREEN becomes "key 2"; any
		// colour but the book's explodes the bomb.
		Assert.StartsWith("scene 2", Jugar("key E", Cortar(otro)));
		Assert.Equal(otro, PlayerPrefs.GetString("color"));
	}

	[Fact]
	public void ConLibroElColorDelLibroDesactivaLaBomba()
	{
		Escuela();
		Jugar("goto Libro", "key E", "goto Bomba", "key E");
		string pantalla = Jugar(Cortar(objetosScript.nombreColor));
		Assert.True(((AudioSource)Juego.Buscar("Player").GetComponent(typeof(AudioSource))).isPlaying);
		Assert.Null(Juego.Buscar("Bomba"));
		Assert.DoesNotContain("BOMB TIMER", pantalla);
		Assert.Equal(11, Script<spotsManager>("SpotsManager").fantasmasEnPantalla.length);
		// The countdown has stopped: 421 s, past the 419 + 2 that otherwise end in scene 2, still
		// leave scene 1 loaded at the exit without Keta.
		Assert.StartsWith("scene 1", Jugar("goto Salida", "wait 421"));
	}

	[Fact]
	public void KetaContestaEnLaBombaSoloSiYaLaSigue()
	{
		Escuela();
		Assert.EndsWith("hud: I have to find her first!", Jugar("goto Bomba", "key E", "key 4"));
		string pantalla = Jugar("goto Keta", "key E", "goto Bomba", "key E", "key 4");
		Assert.Contains(pantalla.Split('\n').Last(), Lineas(Script<objetosScript>("Bomba").frasesKetaBomba, " (magenta)"));
	}

	[Fact]
	public void LaSalidaPideLoQueFaltaYGuardaElTiempo()
	{
		Escuela();
		Assert.EndsWith("hud: Door is locked.", Jugar("wait 1", "goto Salida"));
		Assert.EndsWith("hud: I can't leave Keta in here.", Jugar("goto Llave", "key E", "goto Salida"));
		Assert.EndsWith("hud: I must defuse the bomb!.", Jugar("goto Keta", "key E", "goto Salida"));
		Jugar("goto Libro", "key E", "goto Bomba", "key E");
		Assert.StartsWith("scene 4", Jugar(Cortar(objetosScript.nombreColor), "goto Salida"));
		// After the menu the school runs 91 frames, about 1.5 s: 60 for "wait 1" and 31 for the
		// other commands. Both the totals and the best read 1 and 0:01, because PlayerPrefs are
		// emptied at each start.
		Assert.Equal(1, PlayerPrefs.GetInt("totalTimeInt"));
		Assert.Equal("0:01", PlayerPrefs.GetString("totalTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("bestInt"));
		Assert.Equal("0:01", PlayerPrefs.GetString("bestString"));
	}

	[Fact]
	public void LosObjetosHablanSoloDesdeDentro()
	{
		Escuela();
		Assert.EndsWith("hud: ", Jugar("key E"));
		// goto sets the player 1.2 in front of each zone, inside its 3-wide trigger, where key E
		// shows one of that zone's lines.
		Assert.Contains(Jugar("goto Tele", "key E").Split('\n').Last(), Lineas(Script<teleScript>("Tele").frasesTele));
		Assert.Contains(Jugar("goto Compu", "key E").Split('\n').Last(), Lineas(Script<compuScript>("Compu").frasesTele));
		Assert.Contains(Jugar("goto Microfono", "key E").Split('\n').Last(), Lineas(Script<micScript>("Microfono").frasesMicrofono));
	}

	[Fact]
	public void ElTextoSeBorraALosCincoSegundos()
	{
		Escuela();
		Jugar("goto Tele", "key E");
		// The TV's line is still shown after 4.9 s and is gone 0.2 s later.
		Assert.DoesNotMatch("hud: $", Jugar("wait 4.9"));
		Assert.EndsWith("hud: ", Jugar("wait 0.2"));
	}

	[Fact]
	public void LosFantasmasMiranALaCamara()
	{
		Escuela();
		GameObject fantasma = Juego.Buscar("Enemy");
		foreach (string lugar in new[] { "Tele", "Libro" })
		{
			Jugar("goto " + lugar);
			Vector3 hacia = Camera.main.transform.position - fantasma.transform.position;
			Vector3 arriba = fantasma.transform.TransformDirection(new Vector3(0, 1, 0));
			// The ghost's local up, not its forward, must point at the camera on the player,
			// within two decimals, from both places.
			Assert.Equal(0, (arriba - hacia * (1 / hacia.magnitude)).magnitude, 2);
		}
	}
}
