using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class multipleRaycast : MonoBehaviour
{
	public propiedadesEnemy enemyScript;
	public RaycastHit hit;
	public RaycastHit hit1;
	public RaycastHit hit2;
	public RaycastHit hit3;
	public RaycastHit hit4;
	public UnityScript.Lang.Array hitArrays;
	public Light directionalLight;
	public GameObject GUITexto;
	public showText scriptGUITexto;
	public int tengoLlave;
	public int tengoKeta;
	public int tengoBomba;
	public int tengoLibro;
	public int objetos;
	public UnityScript.Lang.Array frasesKeta = new string[]{"What took you so long?", "I\'m scared.", "Go go go!", "I\'ll follow you bravely from behind.", "At least we don\'t have to collect notes.", "I think I saw a ghost... another ghost."};
	
	/// <summary>
	/// Copies the hit structs into the array at construction. Update overwrites every slot each
	/// frame.
	/// </summary>
	public multipleRaycast()
	{
		hitArrays = new RaycastHit[]{hit, hit1, hit2, hit3, hit4};
	}
	public virtual void Start()
	{
		scriptGUITexto = (showText)GUITexto.GetComponent(typeof(showText));
	}
	public virtual void Update()
	{
		// The mask covers every layer except 14, so objects on layer 14 never block or register a
		// hit.
		int num = 1 << 14;
		RaycastHit raycastHit = default(RaycastHit);
		num = ~num;
		// Origin is the camera ray origin under the mouse, so the fan of rays starts at the view
		// rather than at this transform.
		float x = Camera.main.ScreenPointToRay(Input.mousePosition).origin.x;
		float y = Camera.main.ScreenPointToRay(Input.mousePosition).origin.y;
		Vector3 origin;
		Vector3 vector2;
		Vector3 vector3;
		Vector3 vector4;
		Vector3 vector6;
		Vector3 vector7;
		origin = new Vector3(x, y, Camera.main.ScreenPointToRay(Input.mousePosition).origin.z);
		vector2 = transform.TransformDirection(Vector3.forward);
		Physics.Raycast(origin, vector2, out hit, 18, num);
		hitArrays[0] = hit;
		// Five rays spread sideways in local space: -0.7, -0.35, 0, 0.35 and 0.7 on X added to
		// forward. Each one reaches 18 units.
		vector3 = transform.TransformDirection(Vector3.forward + new Vector3(-0.7f, 0, 0));
		Physics.Raycast(origin, vector3, out hit1, 18, num);
		hitArrays[1] = hit1;
		vector4 = transform.TransformDirection(Vector3.forward + new Vector3(-0.35f, 0, 0));
		Physics.Raycast(origin, vector4, out hit2, 18, num);
		hitArrays[2] = hit2;
		vector6 = transform.TransformDirection(Vector3.forward + new Vector3(0.35f, 0, 0));
		Physics.Raycast(origin, vector6, out hit3, 18, num);
		hitArrays[3] = hit3;
		vector7 = transform.TransformDirection(Vector3.forward + new Vector3(0.7f, 0, 0));
		Physics.Raycast(origin, vector7, out hit4, 18, num);
		hitArrays[4] = hit4;
		int index2b;
		RaycastHit raycastHitb;
		BoxCollider boxCollider;
		SiguePerso siguePerso;
		int num2;
		spotsManager spotsManager;
		// A ghost stays detected only while a ray hits it, so the last tracked one is cleared
		// before the scan and set again if a ray still meets it.
		if (enemyScript)
		{
			enemyScript.enemyDetected = false;
		}
		// Slots whose ray missed have no collider and are skipped.
		for (index2b = 0; (index2b < hitArrays.length); index2b++)
		{
			raycastHitb = (RaycastHit)hitArrays[index2b];
			if ((raycastHitb.collider))
			{
				// Only one enemy is tracked at a time. Seeing an enemy stops the scan, so a pickup
				// in the same frame is ignored.
				if ((raycastHitb.collider.tag == "Enemy"))
				{
					enemyScript = (propiedadesEnemy)raycastHitb.collider.gameObject.GetComponent(typeof(propiedadesEnemy));
					enemyScript.enemyDetected = true;
					break;
				}
				else
				{
					// Any other hit clears detection on the last tracked enemy, so looking away
					// stops the chase.
					if (enemyScript)
					{
						enemyScript.enemyDetected = false;
					}
				}
				if ((raycastHitb.collider.tag == "Keta" && Input.GetKeyDown(KeyCode.E)))
				{
					// Removing the BoxCollider stops later rays from picking Keta up again.
					boxCollider = (BoxCollider)raycastHitb.collider.gameObject.GetComponent(typeof(BoxCollider));
					Destroy(boxCollider);
					siguePerso = (SiguePerso)raycastHitb.collider.gameObject.GetComponent(typeof(SiguePerso));
					siguePerso.seguir = true;
					tengoKeta = 1;
					// Counters must be set before cantidadObjetos, because objetos is recomputed
					// from them.
					cantidadObjetos();
					num2 = UnityEngine.Random.Range(0, frasesKeta.length);
					scriptGUITexto.texto = (string)frasesKeta[num2];
					scriptGUITexto.timer = scriptGUITexto.timerInicial;
					scriptGUITexto.colorTexto = Color.magenta;
					scriptGUITexto.mostrarTexto = true;
					spotsManager = null;
					// Needs an object named exactly "SpotsManager" in the scene.
					spotsManager = (spotsManager)GameObject.Find("SpotsManager").GetComponent(typeof(spotsManager));
					spotsManager.agregarMasFantasmas();
					break;
				}
			}
		}
	}
	public virtual void cantidadObjetos()
	{
		// Each flag is 0 or 1, so objetos runs from 0 to 4, and 4 unlocks the exit.
		objetos = tengoKeta + tengoLlave + tengoLibro + tengoBomba;
	}
}
