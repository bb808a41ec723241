/*
 * At Start, places one copy of the libro prefab at a spot chosen at random from spotsLibro.
 */
using System;
using UnityEngine;

[Serializable]
public class libroManager : MonoBehaviour
{
	public GameObject[] spotsLibro;
	public GameObject libro;
	private int nroRandom;
	
	public virtual void Start()
	{
		nroRandom = UnityEngine.Random.Range(0, spotsLibro.Length);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(libro, spotsLibro[nroRandom].transform.position, Quaternion.identity);
		// Spots at index 3 and above get the copy turned -90 degrees about the y axis.
		if ((nroRandom > 2))
		{
			gameObject.transform.Rotate(0, -90, 0);
		}
	}
}
