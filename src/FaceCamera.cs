/*
 * Every frame, aims this object at the main camera, then pitches it 90 degrees about its local x
 * axis.
 */
using System;
using UnityEngine;

[Serializable]
public class FaceCamera : MonoBehaviour
{
	public virtual void Update()
	{
		transform.LookAt(Camera.main.transform.position);
		transform.Rotate(90,0,0);
	}
}
