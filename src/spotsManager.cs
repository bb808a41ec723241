using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Places the bomb, keta, key and ghosts on distinct spots from spots, and runs the bomb countdown.
/// </summary>
public class spotsManager : MonoBehaviour {

	public int cantidadFantasmas = 1;
	public GameObject fantasma;
	public GameObject keta;
	public GameObject llave;
	public GameObject bomba;

	public GameObject[] spots;
	/// <summary>
	/// Holds the spots still free. Every placement removes its pick, so no two objects start on the
	/// same spot.
	/// </summary>
	public Array spotsArray = new Array();
	public Array fantasmasEnPantalla = new Array();

	public propiedadesEnemy scriptEnemy;

	public float velocidadEnemigo = 0.3f;

	/// <summary>
	/// The countdown shows 6:60 at first and runs about 60 + 6*60 = 420 seconds before reaching
	/// 0:00.
	/// </summary>
	private int minutos = 6;
	private float seconds = 60;
	private string stringSeconds;
	private TextMesh textoBomba;

	public GameObject instanciaBomba;

	private int posicionKeta = 50, posicionLlave = 50, posicionBomba = 50;

    //agregamos un script para poder cambiar los valores
	public multipleRaycast scriptPrincipal;

	public void Start () {
		scriptPrincipal = (multipleRaycast) GameObject.FindGameObjectWithTag("Player").GetComponent( typeof(multipleRaycast) );

		// This must run before any placement, because every placement draws from spotsArray.
		llenarArray();

		//agregamos la bomba y todos los objetos coleccionables
		agregarBomba();
		// The bomb, keta and key take their spots before the ghosts spawn, so a ghost never starts
		// on a pickup.
		agregarKeta();
		agregarLlave();

		//spawneamos los monstruos
		spawnMonsters(cantidadFantasmas);

		//tengo que buscar los textos por el tag ya que me da null en el inspector
		textoBomba = (TextMesh) GameObject.FindGameObjectWithTag("textoTimer").GetComponent( typeof(TextMesh) );

	}
	public void Update () {

		// Once minutos is 0, seconds stays below zero, which keeps the timer stopped for the loss
		// check.
		if(seconds < 0) {

			if(minutos > 0) {
				seconds = 60;
				minutos--;
			}

		}else{
			seconds -= Time.deltaTime;
		}

		// Pads to two characters. For example, 7.83 gives "07" and 42.5 gives "42".
		if(seconds < 10){
			stringSeconds = "0" + seconds.ToString( ).Substring( 0, 1);
		}else{
			stringSeconds = seconds.ToString( ).Substring( 0, 2);
		}

		//cuando todavia no agarras la bomba, no se muestra este texto
		if(instanciaBomba != null)
			textoBomba.text = minutos.ToString( ) + ":" + stringSeconds;

		// Loads scene 2 only if the player has no bomb and the time has run out.
		if(scriptPrincipal.tengoBomba == 0 && minutos == 0 && seconds <= 0){
			Application.LoadLevel(2);
		}
	}

	//cuando tenemos la bomba, entran mas monstruos
	public void agregarMasFantasmas ( ) {
		// New ghosts get a higher smoothTime, 0.3 then 1.05. Ghosts already spawned keep their old
		// value.
		velocidadEnemigo += 0.75f;
		cantidadFantasmas = 5;
		spawnMonsters(cantidadFantasmas);
	}	

	//eliminamos los monstruos que ya no queremos mostrar
	public void eliminarExistentes ( ) {
		//destruimos primero los que ya estan en pantalla
		for(int i = fantasmasEnPantalla.length - 1; i >= 0; i--){
			// Iterating backwards keeps RemoveAt from shifting entries not yet visited.
			Destroy((UnityEngine.Object) fantasmasEnPantalla[i],0f);
			fantasmasEnPantalla.RemoveAt( i );
		}
	
	}

	//dejamos las posiciones que no se deben de utilizar cuando instanciamos al personaje y algunos objetos
	public void llenarArray ( ) {

		spotsArray.clear();

		for(int i = 0; i < spots.Length; i++){
			//lleno una array con todas las posiciones menos las que se tiene que quitar
			if(i != posicionLlave && i != posicionKeta && i != posicionBomba){
				spotsArray.Add( spots[i] );
			}
		}
	}

	//spawneamos los monstruos en lugares ya pre-establecidos en el mapa
	public void spawnMonsters(int cantidadFantasmas){
		// spotsArray needs at least cantidadFantasmas free entries.
		for(int i = 0; i < cantidadFantasmas; i++){
		
			//seleccionamos arbitrariamente una posicion de entre las disponibles
			int arbitraryIndex = Random.Range(0, spotsArray.length);

			//obtenemos el juego obteniendolo a travez de la posicion
			GameObject spotSelected = (GameObject) spotsArray[arbitraryIndex];

			GameObject newFantasma = (GameObject) Instantiate(fantasma, spotSelected.transform.position, Quaternion.identity );
		
			scriptEnemy = (propiedadesEnemy) newFantasma.GetComponent( "propiedadesEnemy" );
			scriptEnemy.smoothTime = velocidadEnemigo;

			fantasmasEnPantalla.Add (newFantasma);

			spotsArray.RemoveAt(arbitraryIndex);
		
		}
	
	}

	//metodo para spawnear el keta en una posicion fija
	public void agregarKeta ( ) {
		int arbitraryIndex = Random.Range(0, spotsArray.length);
		GameObject spotSelected = (GameObject) spotsArray[arbitraryIndex];
		GameObject ketaSpawneado = (GameObject) Instantiate(keta, spotSelected.transform.position, Quaternion.identity );
		spotsArray.RemoveAt(arbitraryIndex);

		posicionKeta = arbitraryIndex;

	}

	//metodo para spawnear la llave en una posicion fija
	public void agregarLlave ( ) {
		int arbitraryIndex = Random.Range(0, spotsArray.length);
		GameObject spotSelected = (GameObject) spotsArray[arbitraryIndex];
		GameObject llaveSpawneada = (GameObject) Instantiate(llave, spotSelected.transform.position, Quaternion.identity );
		spotsArray.RemoveAt(arbitraryIndex);

		posicionLlave = arbitraryIndex;
	
	}

	//metodo para spawnear la bomba en una posicion fija
	public void agregarBomba ( ) {
		int arbitraryIndex = Random.Range(0, spotsArray.length);
		GameObject spotSelected = (GameObject) spotsArray[arbitraryIndex];
		instanciaBomba = (GameObject) Instantiate(bomba, spotSelected.transform.position, Quaternion.identity );
		spotsArray.RemoveAt(arbitraryIndex);

		posicionBomba = arbitraryIndex;

	}

	//muestra el timer en el GUI mientras que el jugador no camina y camina
	public void OnGUI ( ) {

		// A destroyed GameObject converts to false, which hides the label.
		if(instanciaBomba)
			GUI.Label(new Rect(10,10,100,40), "BOMB TIMER: " + minutos.ToString( ) + ":" + stringSeconds);

	}
}
