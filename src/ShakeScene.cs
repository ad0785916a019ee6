/*
 * Each trigger activates ObjToOn if it is set, deactivates this object and counts the hit in a
 * counter shared by all instances. The fourth hit hides Dragable and enables the milk object's
 * collider and scale helper.
 */
using UnityEngine;

public class ShakeScene : MonoBehaviour
{
	public GameObject ObjToOn;
	public static int counter = 0;
	public GameObject milk;
	public GameObject Dragable;
	public GameObject milkIndicator;
	// Use this for initialization
	void Start()
	{
		
	}
	void OnEnable()
	{
		// counter is static, so enabling any one instance resets the count for all of them.
		counter=0;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(ObjToOn)
		{
			ObjToOn.SetActive(true);
		}
		gameObject.SetActive (false);
		counter++;
		if(counter==4)
		{
			if(Dragable)
			{
				Dragable.SetActive(false);
			}
			milkIndicator.SetActive (true);
			milk.GetComponent<BoxCollider2D> ().enabled = true;
			milk.GetComponent<iTweenScaleHelper> ().enabled = true;
			print("milk");
			
		}
	}
	
}
