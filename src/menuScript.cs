/*
 * Shows a two-step menu. START switches uno on, which replaces the button with an objectives list
 * and an OK button that loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class menuScript : MonoBehaviour
{
	public bool uno;
	
	public virtual void Start()
	{
		// Frees the cursor so the menu buttons can be clicked.
		Screen.lockCursor = false;
	}
	public virtual void OnGUI()
	{
		if (uno)
		{
			if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2, 100, 30), "OK"))
			{
				Application.LoadLevel(1);
			}
			GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 50, 200, 200), "-FIND KETA \n-DEFUSE BOMB \n-FIND KEY\n-ESCAPE!");
		}
		else
		{
			if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2, 100, 30), "START"))
			{
				uno = true;
			}
		}
	}
}
