using UnityEngine;

public class CmultiRez : MonoBehaviour {
	
	private Animator anim;
	
	void Awake()
	{
	
		anim=gameObject.GetComponent<Animator>();
	}
	
	// Use this for initialization
	void Start () {
		
		// 0.5625 is 9/16, which fixes a portrait 9:16 view.
		Camera.main.aspect = 0.5625f; 	
		
	}
	
	// Update is called once per frame
	void Update () {
	

		
		
	// Fires the "Jerk" trigger on every frame while a bomb is in progress.
	if(CCAppController.Cbombing) 
	{
		anim.SetTrigger("Jerk");
	}	
	}
}
