/*
 * On any 2D trigger entry, hides the shaking glass and shows the drinking animation.
 */
using UnityEngine;

public class ShakeDrink : MonoBehaviour
{

	public GameObject ShakeGlass;
	public GameObject DrinkingAnim;
	// Use this for initialization
	void Start()
	{}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		ShakeGlass.SetActive (false);
		DrinkingAnim.SetActive (true);
	}
}
