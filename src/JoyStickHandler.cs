/*
 * Input callbacks for steering the ambulance. Turnleft, RightTurn, MoveUp and MoveDown play the
 * button sound and push the ambulance's Rigidbody2D with speed along this object's right or up
 * axes. Left, Right, Up and Down set flags that Update turns into z-rotations of the
 * "Player"-tagged object: 90, −90, 0 and 180 degrees. The matching Stop methods clear the flag and
 * zero the velocity.
 */
using UnityEngine;

public class JoyStickHandler : MonoBehaviour {

	// Use this for initialization
	public GameObject ambulance;
	public bool movingRight;
	public bool movingleft;
	public bool moveUp;
	public bool moveDown;
	public float speed=5000f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
	}
	public void Turnleft()
	{
		ProjectManager.PlaySound(SoundName.buttonpress,false,0);
		
		// AddForce uses the default ForceMode2D.Force, so one call adds a single push of speed
		// (5000) toward −right.
		ambulance.GetComponent<Rigidbody2D>().AddForce(-transform.right*speed); 

	}
	public void Left()
	{
		movingleft=true;
	}
	public void LeftStop()
	{
		movingleft=false;
		 // Zeroing the velocity removes the drift left by earlier pushes when the button is
		 // released.
		 ambulance.GetComponent<Rigidbody2D>().velocity= new Vector2(0,0);
	}
	public void Right()
	{
		movingRight=true;
	}
	public void RightStop()
	{
		movingRight=false;
		ambulance.GetComponent<Rigidbody2D>().velocity= new Vector2(0,0);
	}
	public void RightTurn()
	{
		ProjectManager.PlaySound(SoundName.buttonpress,false,0);
		ambulance.GetComponent<Rigidbody2D>().AddForce(transform.right*speed); 
	}
	public void MoveUp()
	{
		ProjectManager.PlaySound(SoundName.buttonpress,false,0);
		ambulance.GetComponent<Rigidbody2D>().AddForce(transform.up*speed); 
	}
	public void Up()
	{
		moveUp=true;
	}
	public void UpStop()
	{
		moveUp=false;
		 ambulance.GetComponent<Rigidbody2D>().velocity= new Vector2(0,0);
	}
	public void MoveDown()
	{
		ProjectManager.PlaySound(SoundName.buttonpress,false,0);
 		ambulance.GetComponent<Rigidbody2D>().AddForce(-transform.up*speed); 
	}
	public void Down()
	{
		moveDown=true;
	}
	public void DownStop()
	{
		moveDown=false;
		ambulance.GetComponent<Rigidbody2D>().velocity= new Vector2(0,0);
	}
	void Update()
	{
		if(movingRight)
		{
		
			// The "Player" object is looked up every frame, and if none exists, g.transform
			// throws.
			GameObject g=GameObject.FindGameObjectWithTag("Player");
			if(g.transform.rotation.z!=90)
				{	
				// While the flag is set, a new 0.1-second linear tween toward −90 degrees is
				// requested each frame.
				iTween.RotateTo(g,iTween.Hash("z",-90,"time",0.1f,"easetype",iTween.EaseType.linear));
				}
			else
				{
					movingRight=false;
				}
		}
	   if(movingleft)
	   {
		GameObject g=GameObject.FindGameObjectWithTag("Player");
			if(g.transform.rotation.z!=90)
				{	
				iTween.RotateTo(g,iTween.Hash("z",90,"time",0.1f,"easetype",iTween.EaseType.linear));
				}
			else
				{
					movingleft=false;
				}
	   
	   }
	   if(moveUp)
		{
		
			GameObject g=GameObject.FindGameObjectWithTag("Player");
			if(g.transform.rotation.z!=0)
				{	
				iTween.RotateTo(g,iTween.Hash("z",0,"time",0.1f,"easetype",iTween.EaseType.linear));
				}
			else
				{
					moveUp=false;
				}
		}
	   if(moveDown)
	   {
		GameObject g=GameObject.FindGameObjectWithTag("Player");
			if(g.transform.rotation.z!=180)
				{	
				iTween.RotateTo(g,iTween.Hash("z",180,"time",0.1f,"easetype",iTween.EaseType.linear));
				}
			else
				{
					moveDown=false;
				}
	   
	   }
	}
}
