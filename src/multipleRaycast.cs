/*
 * Each frame, casts a fan of five rays from the player to find what lies ahead. A ghost hit by any
 * ray is marked detected, so propiedadesEnemy makes it chase. Pressing E while a ray meets Keta
 * recruits her. The class also holds the four objective flags that objetosScript and exitScript
 * set and read, and cantidadObjetos sums them into objetos.
 */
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
	/// <summary>
	/// Holds copies of the RaycastHit structs, so Update rewrites each slot right after its
	/// raycast.
	/// </summary>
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
		// The mask covers every layer except 14, so colliders on that layer neither stop nor
		// register the rays.
		int mascara = ~(1 << 14);
		Vector3 origin = Camera.main.ScreenPointToRay(Input.mousePosition).origin;
		// The directions are forward plus a local x offset of 0, -0.7, -0.35, 0.35 and 0.7. That
		// gives a horizontal fan of about 35 and 19 degrees to each side (atan 0.7, atan 0.35),
		// and each ray reaches 18 units.
		Physics.Raycast(origin, transform.TransformDirection(Vector3.forward), out hit, 18, mascara);
		hitArrays[0] = hit;
		Physics.Raycast(origin, transform.TransformDirection(Vector3.forward + new Vector3(-0.7f, 0, 0)), out hit1, 18, mascara);
		hitArrays[1] = hit1;
		Physics.Raycast(origin, transform.TransformDirection(Vector3.forward + new Vector3(-0.35f, 0, 0)), out hit2, 18, mascara);
		hitArrays[2] = hit2;
		Physics.Raycast(origin, transform.TransformDirection(Vector3.forward + new Vector3(0.35f, 0, 0)), out hit3, 18, mascara);
		hitArrays[3] = hit3;
		Physics.Raycast(origin, transform.TransformDirection(Vector3.forward + new Vector3(0.7f, 0, 0)), out hit4, 18, mascara);
		hitArrays[4] = hit4;
		// A ghost stays detected only while a ray hits it, so the last tracked one is cleared
		// before the scan and set again if a ray still meets it.
		if (enemyScript)
		{
			enemyScript.enemyDetected = false;
		}
		// Rays are checked in array order, and the first ghost found ends the scan, so a Keta
		// check on a later ray is skipped that frame.
		for (int i = 0; i < hitArrays.length; i++)
		{
			RaycastHit impacto = (RaycastHit)hitArrays[i];
			if (impacto.collider)
			{
				if (impacto.collider.tag == "Enemy")
				{
					enemyScript = (propiedadesEnemy)impacto.collider.gameObject.GetComponent(typeof(propiedadesEnemy));
					enemyScript.enemyDetected = true;
					break;
				}
				else
				{
					// A non-ghost hit on an earlier ray clears the tracked ghost, but a later ray
					// that meets a ghost sets detection again.
					if (enemyScript)
					{
						enemyScript.enemyDetected = false;
					}
				}
				if (impacto.collider.tag == "Keta" && Input.GetKeyDown(KeyCode.E))
				{
					// Removing Keta's BoxCollider means that collider no longer answers these rays
					// after she is recruited.
					BoxCollider boxCollider = (BoxCollider)impacto.collider.gameObject.GetComponent(typeof(BoxCollider));
					Destroy(boxCollider);
					SiguePerso siguePerso = (SiguePerso)impacto.collider.gameObject.GetComponent(typeof(SiguePerso));
					siguePerso.seguir = true;
					tengoKeta = 1;
					cantidadObjetos();
					scriptGUITexto.texto = (string)frasesKeta[UnityEngine.Random.Range(0, frasesKeta.length)];
					scriptGUITexto.timer = scriptGUITexto.timerInicial;
					scriptGUITexto.colorTexto = Color.magenta;
					scriptGUITexto.mostrarTexto = true;
					// Recruiting Keta also asks the SpotsManager object for more ghosts, as each
					// objective pickup in objetosScript does.
					spotsManager spotsManager = (spotsManager)GameObject.Find("SpotsManager").GetComponent(typeof(spotsManager));
					spotsManager.agregarMasFantasmas();
					break;
				}
			}
		}
	}
	public virtual void cantidadObjetos()
	{
		// Each flag is 0 or 1, so objetos counts finished objectives, and exitScript lets the
		// player out at 4.
		objetos = tengoKeta + tengoLlave + tengoLibro + tengoBomba;
	}
}
