/*
 * Drives a ghost. While multipleRaycast keeps enemyDetected set, the ghost eases toward the player
 * and starts both the player's AudioSource and its own. Otherwise it drifts back toward where it
 * started. Touching the player loads scene 3.
 */
using System;
using UnityEngine;

[Serializable]
public class propiedadesEnemy : MonoBehaviour
{
	public bool enemyDetected;
	public float smoothTime = 1;
	public float xOffset = 1f;
	public float yOffset = 1f;
	public float zOffset = 1f;
	public Transform target;
	private Transform thisTransform;
	private Vector3 velocity = Vector3.one;
	private Vector3 posicionInicial;
	private Vector3 posicionEnemigoInicial;
	private AudioSource audioSource;
	private AudioSource audioEnemy;
	public AudioClip intense1;
	public AudioClip intense2;
	private Light luz;
	
	public virtual void Start()
	{
		target = GameObject.FindGameObjectWithTag("Player").transform;
		audioSource = (AudioSource)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(AudioSource));
		audioEnemy = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		thisTransform = transform;
		posicionInicial = target.position;
		posicionEnemigoInicial = transform.position;
		int num;
		// Range(0, 2) yields 0 or 1, so each clip is picked with even odds.
		num = UnityEngine.Random.Range(0, 2);
		if ((num == 0))
		{
			audioEnemy.clip = intense1;
		}
		else
		{
			audioEnemy.clip = intense2;
		}
		// luz is the Light on the object tagged Light, and it is switched off when the player is
		// caught.
		luz = (Light)GameObject.FindGameObjectWithTag("Light").GetComponent(typeof(Light));
	}
	public virtual void LateUpdate()
	{
		if ((enemyDetected == true))
		{
			Vector3 posicion = thisTransform.position;
			// Each axis closes Time.deltaTime * smoothTime of its gap per frame, about 1.7% at 60
			// fps with smoothTime 1. The target is the player's position plus the offsets.
			posicion.x = Mathf.Lerp(posicion.x, target.position.x + xOffset, Time.deltaTime * smoothTime);
			posicion.y = Mathf.Lerp(posicion.y, target.position.y + yOffset, Time.deltaTime * smoothTime);
			posicion.z = Mathf.Lerp(posicion.z, target.position.z + zOffset, Time.deltaTime * smoothTime);
			thisTransform.position = posicion;
			// Play is called only on a stopped source, so a playing sound is not restarted every
			// frame.
			if ((audioSource.isPlaying == false))
			{
				audioSource.Play();
			}
			if ((audioEnemy.isPlaying == false))
			{
				audioEnemy.Play();
			}
		}
		else
		{
			Vector3 posicion = thisTransform.position;
			// The way back uses a fixed rate of 0.3, about 0.5% of the gap per frame at 60 fps,
			// toward the start position plus the same offsets.
			posicion.x = Mathf.Lerp(posicion.x, posicionEnemigoInicial.x + xOffset, Time.deltaTime * 0.3f);
			posicion.y = Mathf.Lerp(posicion.y, posicionEnemigoInicial.y + yOffset, Time.deltaTime * 0.3f);
			posicion.z = Mathf.Lerp(posicion.z, posicionEnemigoInicial.z + zOffset, Time.deltaTime * 0.3f);
			thisTransform.position = posicion;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.collider.tag == "Player"))
		{
			Application.LoadLevel(3);
			luz.gameObject.SetActive(false);
		}
	}
}
