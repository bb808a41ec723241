/*
 * Shows texto in this object's GUIText, in colorTexto, while mostrarTexto is set. It counts timer
 * down, then hides and clears the text. Other scripts show a line by setting these fields
 * directly.
 */
using System;
using UnityEngine;

[Serializable]
public class showText : MonoBehaviour
{
	public bool mostrarTexto;
	public string texto;
	public int timerInicial = 5;
	public float timer;
	public Color colorTexto = Color.white;
	
	public showText()
	{
		timer = timerInicial;
	}
	public virtual void Update()
	{
		if (mostrarTexto)
		{
			gameObject.guiText.text = texto;
			gameObject.guiText.color = colorTexto;
			// Callers reset timer to timerInicial for each new line, so a line stays up about 5
			// seconds by default.
			if ((timer <= 0))
			{
				timer = timerInicial;
				mostrarTexto = false;
				texto = string.Empty;
				gameObject.guiText.text = texto;
			}
			else
			{
				timer -= Time.deltaTime;
			}
		}
	}
}
