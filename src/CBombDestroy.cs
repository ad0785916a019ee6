using UnityEngine;

public class CBombDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Dest()
	{
		// Needs an object named Timmer holding CTimer; zeroes its timer and sets Ctimeover.
		GameObject.Find("Timmer").GetComponent<CTimer>().timer = 0;
		CCAppController.Ctimeover = true;
		Destroy(gameObject);
	}
}
