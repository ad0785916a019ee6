using UnityEngine;


public class StartShaking : MonoBehaviour
{
	public GameObject cap, Shaked;
	public bool shakeIsDone = false;
	public GameObject[] ShakeGlass;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	/// <summary>
	/// FruitsChanger.fruitIndicator is static; FruitsChanger's Awake sets it from the scene.
	/// </summary>
	public void MilkEnd()
	{
		cap.SetActive (true);
		Shaked.SetActive (true);
		gameObject.SetActive (false);
		FruitsChanger.fruitIndicator.SetActive (true);
	}

	public void ShakeDone(){
		// Does nothing until shakeIsDone is set. ShakeGlass needs five entries, and the camera
		// goes back to the origin at z -10.
		if (shakeIsDone) {
			ProjectManager.PlaySound (SoundName.gameplay, true);
			Camera.main.transform.position = new Vector3 (0, 0, -10);
			ShakeGlass [0].SetActive (false);
			ShakeGlass [1].SetActive (true);
			ShakeGlass [2].SetActive (false);
			ShakeGlass [3].SetActive (true);
			ShakeGlass [4].SetActive (false);
		}
	}
}
