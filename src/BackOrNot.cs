using UnityEngine;

public class BackOrNot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			CCAppController.backScreen = false;
			// Time scale resets to 1 only when CCAppController.volume is true.
			if(CCAppController.volume)
			Time.timeScale = 1;
			Application.LoadLevel(2);
		}


	}
}
