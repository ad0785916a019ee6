using UnityEngine;

public class CAnimationReset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clears the parent's alreadyGenerate flag before hiding, so it can generate again.
	/// </summary>
	void Reset()
	{
		gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate = false;
		gameObject.SetActive(false);
	}
}
