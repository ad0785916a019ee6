/*
 * Steps through a chain of icons: each icon registers itself as current when enabled, and
 * activating it hides it and shows the next one unless it is the last.
 */
using UnityEngine;

public class ActivateNextIcon : MonoBehaviour {

	public GameObject NextIcon;
	public bool isLastIcon;
	
	void OnEnable ()
	{

		ProjectManager.activateNextIcon = this;

	}

	public void Activate ()
	{
		if (!isLastIcon) {
			NextIcon.SetActive (true);
			gameObject.SetActive (false);
		} else {
			gameObject.SetActive (false);
		}
	}




}
