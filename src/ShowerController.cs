/*
 * When enabled, hides dirtImages and activates itemsToBeActivated. After delaytimeForCoroutine
 * seconds it plays the completion particles. After 0.3 seconds more it sets the shared
 * itemDeactivate flag, which makes Update keep itemsToBeDeactivated inactive every frame. Unless
 * lastPacket is set, it then shows the next packet, its collider and its indicator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ShowerController : MonoBehaviour
{
	public GameObject nextPacket,NextIndicator,NextCollider,dirtImages;
	public GameObject[] itemsToBeActivated,itemsToBeDeactivated;
	public static bool itemActivate;
	public static bool itemDeactivate;
	public float delaytimeForCoroutine;
	public static bool lastPacket=false;

	void Start()
	{
		
	}
	void OnEnable()
	{
		
		// itemDeactivate is static, so enabling any instance clears it for all instances until a
		// coroutine sets it again.
		itemDeactivate=false;
		dirtImages.SetActive(false);
		itemActivate=true;
		if(itemActivate)
		{
			for(int i=0;i<itemsToBeActivated.Length;i++)
			{
				itemsToBeActivated[i].SetActive(true);
			}
		}
		StartCoroutine(WaitAndExecute());
	}
	
	
	// Update is called once per frame
	void Update()
	{
		if(itemDeactivate)
		{
			for(int i=0;i<itemsToBeDeactivated.Length;i++)
			{
				itemsToBeDeactivated[i].SetActive(false);
			}
		}	
	}
	IEnumerator WaitAndExecute()
	{
		yield return new WaitForSeconds(delaytimeForCoroutine);
		ProjectManager.playparticles (Particle_name.Task_Complition);
		yield return new WaitForSeconds(0.3f);
		itemDeactivate=true;
		if(!lastPacket)
		{
			nextPacket.SetActive (true);
			NextCollider.SetActive(true);
			NextIndicator.SetActive (true);
		}
	}
}
