/*
 * Stores the renderer's original sorting layer and order at Start and can apply the configured
 * ones at that point. SetSorting and ReSetSorting then switch between the configured and original
 * values.
 */
using UnityEngine;

public class SetSortingLayer : MonoBehaviour {

	public int sortingOrder;
	public string layer;
	private int currentSortingOrder;
	private string currentLayer;
	public bool OnStartSet;

	// Use this for initialization
	void Start () {
	
		// These are read before OnStartSet applies anything, so ReSetSorting restores the scene's
		// own values.
		currentLayer=gameObject.GetComponent<Renderer>().sortingLayerName;
		currentSortingOrder=gameObject.GetComponent<Renderer>().sortingOrder;

		if (OnStartSet) {
						gameObject.GetComponent<Renderer> ().sortingLayerName = layer;
						gameObject.GetComponent<Renderer> ().sortingOrder = sortingOrder;
				}

	}

	public void SetSorting(){
		
		gameObject.GetComponent<Renderer> ().sortingLayerName = layer;
		gameObject.GetComponent<Renderer> ().sortingOrder = sortingOrder;
				
	}


	public void ReSetSorting(){
		gameObject.GetComponent<Renderer> ().sortingLayerName = currentLayer;
		gameObject.GetComponent<Renderer> ().sortingOrder = currentSortingOrder;
	}

}
