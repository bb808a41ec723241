/*
 * Waits for this object's AudioSource to stop playing, then shows a loss message and a Try again
 * button that loads scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class explotoBomba : MonoBehaviour
{
	public AudioSource audioSource;
	public bool mostrarTextoPerdiste;
	public GUIStyle estilo;
	
	public virtual void Start()
	{
		audioSource = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		// The cursor is freed so the GUI button can be clicked.
		Screen.lockCursor = false;
	}
	public virtual void Update()
	{
		// Once set, the flag is never cleared here, so the message stays until the scene changes.
		if ((audioSource.isPlaying == false))
		{
			mostrarTextoPerdiste = true;
		}
	}
	public virtual void OnGUI()
	{
		if (mostrarTextoPerdiste)
		{
			GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 50, 200, 200), "IN CASE YOU DIDN\'T NOTICE\nTHE BOMB EXPLODED.", estilo);
			if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 + 30, 100, 50), "Try again"))
			{
				Application.LoadLevel(0);
			}
		}
	}
}
