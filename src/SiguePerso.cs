/*
 * Moves this object smoothly toward the player, found by the Player tag at Start, plus a fixed
 * offset. It moves only while seguir is true, which multipleRaycast sets when Keta is recruited.
 */
using System;
using UnityEngine;

[Serializable]
public class SiguePerso : MonoBehaviour
{
	public int smoothTime = 1;
	public float xOffset;
	public float yOffset = 1;
	public float zOffset = 1f;
	public Transform target;
	private Transform thisTransform;
	private Vector3 velocity = Vector3.one;
	private Vector3 posicionInicial;
	private Vector3 posicionEnemigoInicial;
	public bool seguir;
	
	public virtual void Start()
	{
		target = GameObject.FindGameObjectWithTag("Player").transform;
		posicionInicial = target.position;
		posicionEnemigoInicial = transform.position;
		thisTransform = transform;
	}
	/// <summary>
	/// Running in LateUpdate means the player has already moved this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (seguir)
		{
			Vector3 posicion = thisTransform.position;
			// Each axis closes a fraction Time.deltaTime * smoothTime of its gap per frame. At 60
			// fps with smoothTime 1 that is about 1.7%, and Lerp clamps the fraction at 1, so the
			// follower never passes the target.
			posicion.x = Mathf.Lerp(posicion.x, target.position.x + xOffset, Time.deltaTime * smoothTime);
			posicion.y = Mathf.Lerp(posicion.y, target.position.y + yOffset, Time.deltaTime * smoothTime);
			posicion.z = Mathf.Lerp(posicion.z, target.position.z + zOffset, Time.deltaTime * smoothTime);
			thisTransform.position = posicion;
		}
	}
}
