using UnityEngine;
using DG.Tweening;

public class CameraInputDemo : MonoBehaviour {

	public string infoText = "Welcome to this customized input example";

	SWS.splineMove myMove;


	void Start () 
	{
		myMove = gameObject.GetComponent<SWS.splineMove>();
		//start playing and pause after 0 second to update the starting point with the objects current location
		myMove.StartMove();
		myMove.Pause(0);
	}

	
	void Update () 
	{
		// Listens for the up key only while a tween exists and is paused.
		if(myMove.tween == null || myMove.tween.IsPlaying())
			return;

		//resume playing if up button is pressed
		if(Input.GetKeyDown(KeyCode.UpArrow))
			myMove.Resume();
	}


	void OnGUI()
	{
		// The info box is drawn only while movement is stopped or has no tween yet.
		if(myMove.tween != null && myMove.tween.IsPlaying())
			return;

		GUI.Box(new Rect(Screen.width-150, Screen.height/2, 150, 100), string.Empty);
		Rect textRec = new Rect(Screen.width-130, Screen.height/2+10, 110, 90);
		GUI.Label(textRec, infoText);
	}


	/// <summary>
	/// Replaces the text shown the next time the box is drawn.
	/// </summary>
	public void ShowInformation(string text)
	{
		infoText = text;
	}
}
