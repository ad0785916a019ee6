/*
 * Shows one randomly picked child of parent each time Generate runs, as long as the round has not
 * timed out and nothing is already shown. Down fires the parent Animator's "Down" trigger.
 */
using UnityEngine;

public class CGeneratingObjects : MonoBehaviour {

	
	public GameObject[] objects;
	public GameObject parent;
	
	private Animator anim;
	
	private int x;
	private int k;
	[HideInInspector]
	public bool alreadyGenerate;
	
	// Use this for initialization
	void Awake () {
		
		anim=parent.GetComponent<Animator>();
	}
	
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	void Generate()
	{
		if(!CCAppController.Ctimeover && !alreadyGenerate)
		{
			for(int i=0;i<4;i++)
				objects[i].SetActive(false);
			
			parent.SetActive(true);
			
			// With integer arguments Random.Range excludes its maximum, so ordinary picks are 0, 1
			// or 2. Calls made with k at 0 through 5 are ordinary, which makes every seventh call
			// show objects[3] and reset k to 0.
			if(k>=6)
			{
				x=Random.Range(3,4);
				objects[x].SetActive(true);
				alreadyGenerate=true;
				k=0;
			}
			else
			{
				k++;
				x=Random.Range(0,3);
				objects[x].SetActive(true);
				alreadyGenerate=true;
			}
		}
	}
	
	void Down()
	{
		anim.SetTrigger("Down");
	}
}
