/*
 * Handles a tap on this object's 2D collider, but only when the game is not on the back screen,
 * timed out or bombing. It plays the object's sound and then acts by characterType. Type 1 adds 5
 * points, type 2 adds 2 seconds to the timer and type 3 adds 20 points; each of these plays the
 * parent's "Scale" trigger, spawns a popup prefab and pays out once per activation. Type 4 spawns
 * the bomb, resets the round's shared state and reloads the current scene.
 */
using UnityEngine;

public class CHitting : MonoBehaviour {
	
	public int characterType;
	public  GameObject parent;
	
	private Animator anim;
	
	private GameObject objectinstantiate;
	private GameObject  inst;
	
	public GameObject bomb;
	public GameObject charscore;
	public GameObject coinscore;
	public GameObject time;
	
	private bool coin;
	private bool character;
	private bool clock;
	
	public int type;
	
	void Awake()
	{
		anim=parent.GetComponent<Animator>();
	}
	
	void Start () {
	
	}
	
	/// <summary>
	/// Clearing the taken flag here lets the same object pay out again each time it is reactivated.
	/// </summary>
	void OnEnable()
	{
		if(characterType==3)
		coin=false;
		
		if(characterType==1)
		character=false;
		
		if(characterType==2)
		clock=false;
	}
	
	void OnDisable()
	{}
	
	// Update is called once per frame
	void Update () {
		
		if(!CCAppController.backScreen && !CCAppController.Ctimeover && !CCAppController.Cbombing && Utility.isClicked_2D(this.GetComponent<Collider2D>())  )
		{
			if(CCAppController.volume)
				if(!this.GetComponent<AudioSource>().isPlaying)
					this.GetComponent<AudioSource>().Play();
			
			if(characterType==4)
			{	
				Debug.LogError("Inside Character Type == 4");

				DProjectManager.isReplay = true;

				CCAppController.Cbombing=true;
				
				objectinstantiate=Instantiate(bomb,transform.position,transform.rotation);
				this.gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate=false;
				
				GetComponent<Renderer>().enabled=false;

				
				Debug.LogError("Application Reloaded");
				
				CCAppController.Cscore=0;
				CCAppController.Ctimeover = false;
				CCAppController.Cbombing = false;
				CCAppController.gameOver = false;
				
				// The static CCAppController values outlive a scene load, so they are reset before
				// this reload of the current scene index.
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			else
			
			{
			if(characterType==1 && !character)
			{
				CCAppController.Cscore=CCAppController.Cscore+5;
				character=true;
				
				anim.SetTrigger("Scale");
				inst=Instantiate(charscore,transform.position,transform.rotation);
			}
				
			if(characterType==2 && !clock)
			{
				anim.SetTrigger("Scale");
				clock=true;
			
				// This looks up the object named "Timmer" on every tap. If it is missing or has no
				// CTimer, the call throws.
				GameObject.Find("Timmer").GetComponent<CTimer>().timer+=2;
				inst=Instantiate(time,transform.position,transform.rotation);
			}
				
			if(characterType==3 && !coin)
			{
				CCAppController.Cscore=CCAppController.Cscore+20;
				coin=true;
				
				anim.SetTrigger("Scale");
				inst=Instantiate(coinscore,transform.position,transform.rotation);		}
		}
	}
}
}
