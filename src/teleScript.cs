using UnityEngine;
using UnityScript.Lang;

public class teleScript : MonoBehaviour {

	public showText scriptGUITexto;
	/// <summary>
	/// True only while the Player is inside this trigger.
	/// </summary>
	public bool tele = false;
	public Array frasesTele = new Array( "Simpsons time!", "Not the best time to watch a horror movie." );
	
	public void Start () {
		scriptGUITexto = (showText) GameObject.FindGameObjectWithTag("GUITexto").GetComponent( typeof(showText));
	}
	
	public void Update () {
		//cuando apretas E, se activa el monitor
		if(tele && Input.GetKeyUp( "e" )){
			scriptGUITexto.mostrarTexto = true;
			// The integer Random.Range excludes its maximum, so any phrase can be picked.
			scriptGUITexto.texto = (string) frasesTele[Random.Range(0, frasesTele.length)];
			// Resetting the timer restarts the display time on every press.
			scriptGUITexto.timer = scriptGUITexto.timerInicial;

			//tiene que estar en blanco
			scriptGUITexto.colorTexto = Color.white;
		}
	
	}

	//cuando el jugador entra en el area se activa el GUIText
	public void OnTriggerEnter (Collider other) {
		if(other.tag == "Player"){
			tele = true;
		}
	}

	//cuando el jugador sale del area se desactiva el GUIText
	public void OnTriggerExit ( Collider other) {
		if(other.tag == "Player"){
			tele = false;
		}	
	}
}
