/*
 * Sits on each pickup tagged Llave, Bomba or Libro. While the player is inside its trigger, E
 * collects the key or book, or opens the bomb's wire menu. Each success sets a flag on the
 * player's multipleRaycast, recomputes objetos, shows a line through showText and adds ghosts via
 * spotsManager. The book stores the safe wire colour in the static nombreColor, which the bomb's
 * instance compares against when a wire is cut. A wrong cut saves the colour in PlayerPrefs and
 * loads scene 2.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class objetosScript : MonoBehaviour
{
	private bool tocandoObjeto;
	public AudioClip audioClip;
	public multipleRaycast scriptPrincipal;
	public bool cortarCable;
	public GameObject GUITexto;
	public showText scriptGUITexto;
	public UnityScript.Lang.Array frasesKetaBomba = new string[]{"I DON\'T KNOW, STOP YELLING AT ME!", "I should\'ve taken that bomb lesson as my mom told me.", "It looks like terrorist are going to win.", "I forgot my defusal kit", "Bomb has been planted!"};
	/// <summary>
	/// Static, so all instances share it: the book's instance writes it and the bomb's instance
	/// reads it. It stays null until a book is read.
	/// </summary>
	[NonSerialized]
	public static string nombreColor;
	
	public virtual void Start()
	{
		scriptPrincipal = (multipleRaycast)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(multipleRaycast));
		scriptGUITexto = (showText)GameObject.FindGameObjectWithTag("GUITexto").GetComponent(typeof(showText));
		Vector3 vector;
		float num;
		// Every object except the book is lowered 2.05 units at Start.
		if ((gameObject.tag != "Libro"))
		{
			num = transform.position.y - 2.05f;
			vector = transform.position;
			vector.y = num;
			transform.position = vector;
		}
		// A bomb that ends up below y = 0 drops a further 0.45. Starting at 1.5 it ends at -1.0,
		// while starting at 3 it stays at 0.95.
		if ((gameObject.tag == "Bomba"))
		{
			Vector3 vector2;
			float num2;
			if ((transform.position.y >= 0))
			{
				return;
			}
			num2 = transform.position.y - 0.45f;
			vector2 = transform.position;
			vector2.y = num2;
			transform.position = vector2;
		}
	}
	/// <summary>
	/// Only the player sets the flag, so a ghost passing by neither lends nor takes away the reach.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.tag == "Player"))
		{
			tocandoObjeto = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if ((other.tag == "Player"))
		{
			tocandoObjeto = false;
			// Leaving the trigger also closes the wire menu.
			cortarCable = false;
		}
	}
	public virtual void Update()
	{
		// GetKeyDown is true only on the press frame, so one press acts once.
		if ((tocandoObjeto && Input.GetKeyDown(KeyCode.E)))
		{
			string tag;
			tag = gameObject.tag;
			if ((tag == "Llave"))
			{
				// Destroy takes effect at the end of the frame, so the lines below still run on
				// this instance.
				Destroy(gameObject);
				scriptPrincipal.tengoLlave = 1;
				scriptPrincipal.cantidadObjetos();
				scriptGUITexto.mostrarTexto = true;
				scriptGUITexto.texto = "That\'s the second biggest key I\'ve ever seen.";
				scriptGUITexto.timer = scriptGUITexto.timerInicial;
				scriptGUITexto.colorTexto = Color.white;
				tocandoObjeto = false;
				agregarMasFantasmas();
			}
			else
			{
				if ((tag == "Bomba"))
				{
					// The bomb is not collected here; it only opens the menu drawn in OnGUI, whose
					// keys are read below.
					cortarCable = true;
				}
				else
				{
					if ((tag == "Libro"))
					{
						Destroy(gameObject);
						scriptPrincipal.tengoLibro = 1;
						// Integer Random.Range excludes 3, so 0, 1 and 2 map to RED, GREEN and
						// BLUE with equal chance.
						int nroColor = UnityEngine.Random.Range(0, 3);
						if (nroColor == 0)
						{
							nombreColor = "RED";
						}
						else
						{
							if (nroColor == 1)
							{
								nombreColor = "GREEN";
							}
							else
							{
								if (nroColor == 2)
								{
									nombreColor = "BLUE";
								}
							}
						}
						scriptPrincipal.cantidadObjetos();
						scriptGUITexto.mostrarTexto = true;
						scriptGUITexto.texto = "It only says \'Just cut the " + nombreColor + " one\'.";
						scriptGUITexto.timer = scriptGUITexto.timerInicial;
						scriptGUITexto.colorTexto = Color.white;
						tocandoObjeto = false;
						agregarMasFantasmas();
					}
				}
			}
		}
		// Keys 1 to 3 cut a wire. Without the book, every cut detonates. With it, only the colour
		// in nombreColor defuses: for "GREEN", key 2 calls desactivarBomba, while key 1 or 3 calls
		// detonarBomba.
		if ((cortarCable == true))
		{
			if ((scriptPrincipal.tengoLibro == 0))
			{
				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					detonarBomba("RED");
				}
				if (Input.GetKeyDown(KeyCode.Alpha2))
				{
					detonarBomba("GREEN");
				}
				if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					detonarBomba("BLUE");
				}
			}
			else
			{
				if ((scriptPrincipal.tengoLibro == 1))
				{
					if (Input.GetKeyDown(KeyCode.Alpha1))
					{
						if ((nombreColor == "RED"))
						{
							desactivarBomba();
						}
						else
						{
							detonarBomba("RED");
						}
					}
					if (Input.GetKeyDown(KeyCode.Alpha2))
					{
						if ((nombreColor == "GREEN"))
						{
							desactivarBomba();
						}
						else
						{
							detonarBomba("GREEN");
						}
					}
					if (Input.GetKeyDown(KeyCode.Alpha3))
					{
						if ((nombreColor == "BLUE"))
						{
							desactivarBomba();
						}
						else
						{
							detonarBomba("BLUE");
						}
					}
				}
			}
			// Key 4 closes the menu and shows a random Keta reply in magenta, or a note that she
			// has not been found yet.
			if ((Input.GetKeyDown(KeyCode.Alpha4) == true))
			{
				cortarCable = false;
				if ((scriptPrincipal.tengoKeta == 0))
				{
					scriptGUITexto.texto = "I have to find her first!";
					scriptGUITexto.colorTexto = Color.white;
				}
				else
				{
					scriptGUITexto.texto = (string)frasesKetaBomba[UnityEngine.Random.Range(0, frasesKetaBomba.length)];
					scriptGUITexto.colorTexto = Color.magenta;
				}
				scriptGUITexto.timer = scriptGUITexto.timerInicial;
				scriptGUITexto.mostrarTexto = true;
			}
			// Key 5 closes the menu with a hint that depends on whether the book was read.
			if ((Input.GetKeyDown(KeyCode.Alpha5) == true))
			{
				cortarCable = false;
				if ((scriptPrincipal.tengoLibro == 0))
				{
					scriptGUITexto.texto = "I don\'t know anything about bombs. I need more info.";
				}
				else
				{
					scriptGUITexto.texto = "I should do what the book says.";
				}
				scriptGUITexto.timer = scriptGUITexto.timerInicial;
				scriptGUITexto.colorTexto = Color.white;
				scriptGUITexto.mostrarTexto = true;
			}
		}
	}
	public virtual void detonarBomba(string colorCable)
	{
		// The cut colour is saved in PlayerPrefs under "color" before scene 2 loads.
		PlayerPrefs.SetString("color", colorCable);
		cortarCable = false;
		Application.LoadLevel(2);
	}
	public virtual void desactivarBomba()
	{
		AudioSource audioSource;
		// The clip plays on the player's AudioSource rather than on one attached to this object.
		audioSource = (AudioSource)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(AudioSource));
		audioSource.PlayOneShot(audioClip);
		Destroy(gameObject);
		// Setting the bomb flag and recomputing objetos moves the run one step closer to the
		// exit's count of 4.
		scriptPrincipal.tengoBomba = 1;
		scriptPrincipal.cantidadObjetos();
		tocandoObjeto = false;
		agregarMasFantasmas();
	}
	public virtual void agregarMasFantasmas()
	{
		// Finds the object named SpotsManager on every call; it must exist in the scene.
		spotsManager spotsManager = null;
		spotsManager = (spotsManager)GameObject.Find("SpotsManager").GetComponent(typeof(spotsManager));
		spotsManager.agregarMasFantasmas();
	}
	public virtual void OnGUI()
	{
		// The label is drawn only while cortarCable is set; the matching key presses are handled
		// in Update.
		if (cortarCable == true)
		{
			GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 300, 300), "SELECT OPTION:\n1. CUT RED WIRE\n2. CUT GREEN WIRE\n3. CUT BLUE WIRE\n4. ASK KETA\n5. CANCEL");
		}
	}
}
