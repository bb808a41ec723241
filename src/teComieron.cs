using UnityEngine;

public class teComieron : MonoBehaviour {

	//agregamos un objeto que corresponde con el sonido que emite el monstruo
	public AudioSource audioSource;
	public bool mostrarTextoPerdiste;
	public GUIStyle estilo;

	public void Start () {

		//buscamos el AudioSource que tiene esta escena en especifico, este script esta en un objeto unico para este script
		audioSource = (AudioSource) this.gameObject.GetComponent(typeof(AudioSource));
		//desbloqueamos el cursor
		Screen.lockCursor = false;
	}
	
	public void Update () {
		//cuando la musica deje de sonar, mostramos el texto de que te comieron + TRY AGAIN
		if(audioSource.isPlaying != true){
			mostrarTextoPerdiste = true;
		}
	
	}

	//Mostramos el texto dependiendo de la variable "mostrarTextoPerdiste"
	public void OnGUI () {
		if(mostrarTextoPerdiste) {
			GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 150, 200, 200), "IN CASE YOU DIDN'T NOTICE\nYOU WERE EATEN\n...\nAND YOU WERE TASTY.", estilo);

			if(GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 + 70, 100, 50), "Try again")){
				// Scene 0 restarts the game.
				Application.LoadLevel(0);
			}
		}
	}
}
