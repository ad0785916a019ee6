/*
 * Drives a bath sequence through SoapWash and ShampoWash, each starting a timed coroutine.
 * SoapWash shows the soap effect and starts two animators. After two seconds it hides the effect,
 * optionally destroys destoryObjects, and activates the next packets. ShampoWash shows the shampoo
 * effect, destroys the bottle and its indicator, and starts the foam mask animation. After 2.2
 * seconds it hides the effect and swaps the teddy's sprite for its first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowerBabybath : MonoBehaviour
{
	public GameObject soapWash;
	public GameObject shampowash;
	public GameObject soapWashIndicator;
	public GameObject shampoWashIndicator;
	public GameObject[] itemsToTurnAnimations;
	public GameObject[] nextPackets;
	public bool destoryImages = false;
	public GameObject[] destoryObjects;
	public GameObject foamMask;
	public GameObject shampo,shampooRem;

	public GameObject teddy;
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	public void SoapWash()
	{
		// Index 4 is used before anything else, so destoryObjects needs at least five entries.
		destoryObjects [4].GetComponent<tk2dButton> ().enabled = false;
		soapWash.SetActive(true);
		soapWashIndicator.SetActive(false);
		itemsToTurnAnimations[0].GetComponent<Animator>().enabled=true;
		itemsToTurnAnimations[1].GetComponent<Animator>().enabled=true;
		StartCoroutine(DestorySoapWashitems());
		
	}
	public void ShampoWash()
	{
		shampowash.SetActive(true);
		shampoWashIndicator.SetActive(false);
		Destroy (shampo);
		Destroy (shampoWashIndicator);
		foamMask.GetComponent<Animator>().enabled=true;
		StartCoroutine(this.waitshampoforShampoWash());
		// shampooRem is optional, and its tk2dButton is disabled only when it is assigned.
		if(shampooRem!=null){
			shampooRem.GetComponent<tk2dButton> ().enabled = false;
		}
	}
	IEnumerator DestorySoapWashitems()
	{
		yield return new WaitForSeconds(2f);
		// With destoryImages set, the objects are destroyed only after the two-second wait, so
		// they stay visible during the soap effect.
		if(destoryImages)
		{
			DestoryObjectsatEnd();
		}
		soapWash.SetActive(false);
		nextPackets[0].SetActive(true);
		// nextPackets needs at least three entries, and entry 1 must carry a Drag.
		nextPackets[1].GetComponent<Drag>().enabled=true;
	
		nextPackets[2].SetActive(true);
		
	}
	public void DestoryObjectsatEnd()
	{
		for (int i=0; i<destoryObjects.Length; i++) 
		{
			Destroy(destoryObjects[i]);
		}

	}
	IEnumerator waitForShampoWash()
	{
		yield return new WaitForSeconds(2f);
		shampowash.SetActive(true);
	}
	IEnumerator waitshampoforShampoWash()
	{
		yield return new WaitForSeconds(2.2f);
		
		shampowash.SetActive(false);
		Destroy (shampoWashIndicator);
		if(teddy!=null)
		{
			teddy.GetComponent<SpriteRenderer>().enabled=false;
			// teddy must have a child at index 0; that child is shown once the sprite is hidden.
			teddy.transform.GetChild(0).gameObject.SetActive(true);
		}
	}
	
}
