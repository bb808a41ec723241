/*
 * Shows the escape screen: it unlocks the cursor, prints the run time and best time saved in
 * PlayerPrefs, and reloads scene 0 when Try again is pressed.
 */
using UnityEngine;

public class winscript : MonoBehaviour {

	public GUIStyle estilo;

	public void Start () {
		// Frees the cursor so the player can click the button.
		Screen.lockCursor = false;
	}
	
	public void OnGUI () {
		GUI.Label (new Rect (Screen.width/2-125,Screen.height/2-150, 200, 200),"YOU ESCAPED!",estilo);
		GUI.Label (new Rect (Screen.width/2-125,Screen.height/2, 200, 200), "Your Time: " + PlayerPrefs.GetString("totalTime") + "\nBest Time: " + PlayerPrefs.GetString("bestString"), estilo);

		//cuando le das boton, reiniciamos el juego
		if(GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 + 90, 100, 50), "Try again")){
			Application.LoadLevel(0);
		}
	}
}
