/*
 * While the player stands inside this object's trigger, releasing E shows a random line from
 * frasesMicrofono. The line goes through the shared showText component found by the GUITexto tag,
 * by setting its text, timer, colour and visibility fields.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class micScript : MonoBehaviour
{
	public showText scriptGUITexto;
	public bool microfono;
	public UnityScript.Lang.Array frasesMicrofono = new string[]{"Tough crowd!", "So... a ghost walks into a bar...", "Is it on?", "Testing: 1, 2, 3", "ARE YOU READYYY?", "Where\'s the karaoke machine?", "Where\'s the karaoke machine?", "So, what\'s up with those horror games? Who walks into such dark places?"};
	
	public virtual void Start()
	{
		scriptGUITexto = (showText)GameObject.FindGameObjectWithTag("GUITexto").GetComponent(typeof(showText));
	}
	public virtual void Update()
	{
		// The microfono flag, set by the trigger callbacks below, limits this to the volume, and
		// GetKeyUp fires once per release.
		if ((microfono && Input.GetKeyUp(KeyCode.E)))
		{
			scriptGUITexto.mostrarTexto = true;
			// Integer Random.Range excludes its upper bound, so each array entry is equally
			// likely.
			scriptGUITexto.texto = (string)frasesMicrofono[UnityEngine.Random.Range(0, frasesMicrofono.length)];
			scriptGUITexto.timer = scriptGUITexto.timerInicial;
			scriptGUITexto.colorTexto = Color.white;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.tag == "Player"))
		{
			microfono = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if ((other.tag == "Player"))
		{
			microfono = false;
		}
	}
}
