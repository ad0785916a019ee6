/*
 * When its 2D collider is clicked, restores normal time scale and hides parent, clearing
 * backScreen if volume is set.
 */
using UnityEngine;


public class ToPlay : MonoBehaviour
{
	public GameObject parent;
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) 
		{
			if(CCAppController.volume)
			{
				CCAppController.backScreen=false;
				
			}
			Time.timeScale=1f;
		
			parent.SetActive(false);
		}
	}
	
}
