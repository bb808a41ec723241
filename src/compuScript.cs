/*
 * While the player stands inside this object's trigger, releasing E shows a random line from
 * frasesTele. The line goes through the shared showText component, which is found by the GUITexto
 * tag and whose fields are overwritten directly.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class compuScript : MonoBehaviour
{
	public showText scriptGUITexto;
	public bool tele;
	public UnityScript.Lang.Array frasesTele = new string[]{"Can I google how to win this game?", "Let's play Ghost School.", "At least if the monsters catch me everybody will see it on live stream.", "Hey! There are some games about me!", "Keta updated her status to: \'I\'m Lost\'"};
	
	public virtual void Start()
	{
		scriptGUITexto = (showText)GameObject.FindGameObjectWithTag("GUITexto").GetComponent(typeof(showText));
	}
	public virtual void Update()
	{
		// GetKeyUp fires once per release, so holding E shows a single line, and the tele flag
		// limits this to the trigger volume.
		if ((tele && Input.GetKeyUp(KeyCode.E)))
		{
			scriptGUITexto.mostrarTexto = true;
			// Integer Random.Range excludes its upper bound, so the index stays in 0..length-1.
			// Resetting timer gives each new line the full display time.
			scriptGUITexto.texto = (string)frasesTele[UnityEngine.Random.Range(0, frasesTele.length)];
			scriptGUITexto.timer = scriptGUITexto.timerInicial;
			scriptGUITexto.colorTexto = Color.white;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.tag == "Player"))
		{
			tele = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if ((other.tag == "Player"))
		{
			tele = false;
		}
	}
}
