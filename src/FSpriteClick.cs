using UnityEngine;

public class FSpriteClick : MonoBehaviour {

	private GameObject spawner;
	public bool isOdd;
	
	public static bool isClicked=false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The static isClicked flag means only one tap counts across all sprites until CallDestroy
		// runs or the time is over.
		if(!CCAppController.backScreen && Utility.isClicked_2D(this.transform.GetComponent<Collider2D>()) && !isClicked)
		{
			
			if(CCAppController.volume)
			this.GetComponent<AudioSource>().Play();
			
		
			// Every tap counts as a game; only the odd sprite adds a point.
			CCAppController.FnoOfGames++;
			
			isClicked = true;
			if(isOdd)
			{
				CCAppController.Fscore++;
				
				// The first child is shown as feedback for half a second before the grid is
				// rebuilt.
				this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
	
				Invoke("CallDestroy",0.5f);
			}
			else
			{
				this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				
				Invoke("CallDestroy",0.5f);
			}
		
			
		}
	}
	void CallDestroy()
	{
		isClicked = false;
		// Requires an object named "spawner" that has FSpawner.
		spawner=GameObject.Find("spawner");
		spawner.GetComponent<FSpawner>().DestroyGameObjects();
	}
}
