using UnityEngine;

public class CPlay : MonoBehaviour {

	public GameObject[] arr;
	public LayerMask lay;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only colliders on the given layer mask count as a tap.
		if(!CCAppController.backScreen && Utility.isClicked_2Dlayer(this.transform.GetComponent<Collider2D>(),lay) )
		{
			for(int i=0;i<arr.Length;i++)
			arr[i].SetActive(true);
			
			// Hides the parent, which holds this button, after the tap.
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
