/*
 * Builds a grid of character sprites, centred on the screen, from one randomly chosen pair of
 * prefabs. One random cell gets the second prefab and every other cell gets the first.
 * DestroyGameObjects clears the grid and, until the time runs out, respawns it and grows the
 * layout. Update clears the grid and the growth counters once Ftimeover is set.
 */
using UnityEngine;
using System.Collections;

public class FSpawner : MonoBehaviour {

	// Use this for initialization
	
	public Vector3 position;
	private float offset=CCAppController.getMWidth(10.0f);
	
	private static int inrow=1;
	
	private float spriteWidth=CCAppController.getMWidth(84.5f);
	private float spriteHeight=CCAppController.getMHeight(102.5f);
	
	private int noOfRows=2;
	private int noOfColumns=2;
	
	private GameObject[] spritez=new GameObject[16];
	
	/// <summary>
	/// Screen.width/2 is integer division, so an odd width such as 1081 gives 540.
	/// </summary>
	private float screenCenterX=Screen.width/2;
	private float screenCenterY=Screen.height/2;
	
	private GameObject[] character=new GameObject[2];
	
	public GameObject[] character1;
	public GameObject[] character2;
	public GameObject[] character3;
	public GameObject[] character4;
	public GameObject[] character5;
	public GameObject[] character6;
	public GameObject[] character7;
	public GameObject[] character8;
	public GameObject[] character9;
	public GameObject[] character10;
	
	private static bool increaseColumn;

	public ArrayList charList = new ArrayList();
	
	void Start () {
	
		
		
	}
	
	void Awake()
	{
		position=new Vector3(0.0f,0.0f,0.0f);
	
		CCAppController.Ftimeover=false;
		charList.Add(character1);
		charList.Add(character2);
		charList.Add(character3);
		charList.Add(character4);
		charList.Add(character5);
		charList.Add(character6);
		charList.Add(character7);
		charList.Add(character8);
		charList.Add(character9);
		charList.Add(character10);
		
		SpawnGameObjects();
	}
	
	void SpawnGameObjects()
	{	
	int loop = Random.Range(0,10);
	character=(GameObject[])charList[loop];
	// Neighbouring cells sit 2×spriteWidth apart, so starting at center−(columns−1)×spriteWidth
	// centres the row. With 2 columns the cells are at center−w and center+w.
	float x=screenCenterX-(noOfColumns-1)*spriteWidth;
	float y=screenCenterY+(noOfRows-1)*spriteHeight;
	int k=0;
	
	int r=Random.Range(0,noOfRows*noOfColumns);
	
	for(int i=0;i<noOfRows;i++)
	{
		
		for(int j=0;j<noOfColumns;j++)
		{
			position=Camera.main.ScreenToWorldPoint(new Vector3(x,y,10));
			
			if(r==k)
			{
				// The odd cell takes character[1], so every charList array needs at least two
				// entries.
				spritez[k]=Instantiate(character[1],position,Quaternion.identity);	
			}
			else
			{
				spritez[k]=Instantiate(character[0],position,Quaternion.identity);
			}
		x=x+spriteWidth*2;
		k++;
		}

		y=y-spriteHeight*2;
		x=screenCenterX-(noOfColumns-1)*spriteWidth;		
	
	}
	
	}
	
	public void DestroyGameObjects()
	{
	
		for(int i=0;i<spritez.Length;i++)
		{
		
			GameObject o=spritez[i];
			if(o!=null)
			Destroy(o);
		}
		// Once the time is over, the grid is only destroyed and is not rebuilt.
		if(!CCAppController.Ftimeover)
		{
		SpawnGameObjects();
		increaseSprites();
		}
	}
	
	/// <summary>
	/// This runs after the spawn, so a new size shows on the following round. inrow starts at 1, so
	/// the first call grows the rows to 3. After that, every second call alternates between adding
	/// a column and adding a row, each capped at 4. The sizes go 2×2, 2×2, 3×2, 3×2, 3×3.
	/// </summary>
	private void increaseSprites()
	{
	 inrow++;
	 if(inrow==2)
	 {
		inrow=0;
		if(increaseColumn)
		{
		if(noOfColumns<4)
		noOfColumns++;
		
		increaseColumn=false;
		}
		else
		{
		if(noOfRows<4)
		noOfRows++;
		increaseColumn=true;

		}
	 }
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	// Resets the growth counters and the tap flag, then clears the grid without spawning a new one.
	if(CCAppController.Ftimeover)
	{
	inrow=1;
	increaseColumn=false;
	FSpriteClick.isClicked=false;
	DestroyGameObjects();
	}
	
	}
}
