/*
 * Moves this object's Animator between transparency states by firing named triggers, which its
 * controller must define.
 */
using UnityEngine;

public class ColorController : MonoBehaviour
{

	public void StartTransparency ()
	{
		gameObject.GetComponent<Animator> ().SetTrigger ("StartTransparency255"); 
	}
	public void StopTransparency ()
	{
		Debug.Log ("Triggered");
		gameObject.GetComponent<Animator> ().SetTrigger ("StartTransparency0"); 
	}

	public void SetDefault ()
	{
		gameObject.GetComponent<Animator> ().SetTrigger ("DefaultState"); 
	}
}
