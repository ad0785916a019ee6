using UnityEngine;

public class FPlay : MonoBehaviour {

	public GameObject[] plays;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// A tap counts only while the game is not paused.
		if(!CCAppController.backScreen && Utility.isClicked_2D(this.transform.GetComponent<Collider2D>()) )
		{
			for(int i=0;i<plays.Length;i++)
			plays[i].SetActive(true);
			
			// Hides the parent that holds this button.
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
