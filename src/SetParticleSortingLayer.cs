/*
 * At start, applies the inspector's sorting layer name and order to this object's renderer, so its
 * particles draw where chosen.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

	public string sortingLayerName;

	public int sortOrder;

	// Use this for initialization
	void Start ()
	{
	   gameObject.GetComponent <Renderer>().sortingLayerName = sortingLayerName;
		GetComponent <ParticleSystem>().GetComponent <Renderer> ().sortingOrder = sortOrder;
	}

}
