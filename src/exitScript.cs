/*
 * Runs a scene timer and serves as the exit door. When the player enters its trigger with all four
 * objective flags set on multipleRaycast, it records the run time and loads scene 4. Otherwise it
 * shows a message naming what is still missing. Start must find the Player and GUITexto tagged
 * objects before any trigger fires.
 */
using System;
using UnityEngine;

[Serializable]
public class exitScript : MonoBehaviour
{
	public multipleRaycast scriptPrincipal;
	public showText scriptGUITexto;
	public float elapsedTime;
	public int elapsedTimeInt;
	private float seconds;
	public int minutos;
	public string tiempoString;
	public string stringSeconds;
	
	public virtual void Start()
	{
		scriptPrincipal = (multipleRaycast)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(multipleRaycast));
		scriptGUITexto = (showText)GameObject.FindGameObjectWithTag("GUITexto").GetComponent(typeof(showText));
	}
	public virtual void Update()
	{
		elapsedTime += Time.deltaTime;
		elapsedTimeInt = ((int)elapsedTime);
		// seconds and minutos build the m:ss display separately from elapsedTime, which holds the
		// raw total used for ranking.
		if (seconds >= 60)
		{
			seconds = 0;
			minutos++;
		}
		else
		{
			seconds += Time.deltaTime;
		}
		// Only whole seconds are kept, as two digits: 42.8 gives "42", and 7.3 gives "07".
		if (seconds >= 10)
		{
			stringSeconds = seconds.ToString().Substring(0, 2);
		}
		else
		{
			stringSeconds = "0" + seconds.ToString().Substring(0, 1);
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.collider.tag == "Player"))
		{
			// The display string is built on every player entry, but it is stored only on a
			// completed run.
			tiempoString = minutos.ToString() + ":" + stringSeconds;
			if ((scriptPrincipal.objetos == 4))
			{
				PlayerPrefs.SetString("totalTime", tiempoString);
				PlayerPrefs.SetInt("totalTimeInt", elapsedTimeInt);
				// PlayerPrefs.GetInt returns 0 for a missing key, so a non-positive best means no
				// record yet. The next check then fails for that same value, so only a strictly
				// faster run replaces a stored best.
				if ((PlayerPrefs.GetInt("bestInt") <= 0))
				{
					PlayerPrefs.SetInt("bestInt", elapsedTimeInt);
					PlayerPrefs.SetString("bestString", tiempoString);
				}
				if ((PlayerPrefs.GetInt("bestInt") > elapsedTimeInt))
				{
					PlayerPrefs.SetInt("bestInt", elapsedTimeInt);
					PlayerPrefs.SetString("bestString", tiempoString);
				}
				Application.LoadLevel(4);
			}
			else
			{
				// Missing items are reported in the order key, Keta, bomb. If none of these
				// branches applies, the text already held by showText is displayed again.
				if ((scriptPrincipal.tengoLlave == 0))
				{
					scriptGUITexto.texto = "Door is locked.";
				}
				else
				{
					if ((scriptPrincipal.tengoKeta == 0))
					{
						scriptGUITexto.texto = "I can\'t leave Keta in here.";
					}
					else
					{
						if ((scriptPrincipal.tengoBomba == 0))
						{
							scriptGUITexto.texto = "I must defuse the bomb!.";
						}
					}
				}
				scriptGUITexto.mostrarTexto = true;
				scriptGUITexto.timer = scriptGUITexto.timerInicial;
				scriptGUITexto.colorTexto = Color.white;
			}
		}
	}
}
