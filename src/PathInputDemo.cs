using UnityEngine;

public class PathInputDemo : MonoBehaviour
{

	public float progress;
	SWS.splineMove move;
	Animator animator;
	public float speedMultiplier = 10;
	
	// Use this for initialization
	void Start () 
	{
		animator = GetComponent<Animator>();
		move = GetComponent<SWS.splineMove>();

		//start playing and then pause to update position - problems with positioning
		move.StartMove();
		move.Pause(0);

		progress = 0;
	}
	

	void Update()
	{
		//get new speed
		float speed = speedMultiplier / 100;

		//get the full duration of the path
		float full = move.tween.Duration(true);


		//move the object manually within the path using it's full duration
		if (Input.GetKey ("right"))
		{
			// At the default multiplier of 10, speed is 0.1, so a held key moves progress by one
			// second of path time per real second.
			progress += Time.deltaTime * 10 * speed; //increase progress
			progress = Mathf.Clamp(progress, 0, full);//clamp resulting position between 0 - full duration
			move.tween.fullPosition = progress;//set new position
		}
		
		if (Input.GetKey ("left"))
		{
			progress -= Time.deltaTime * 10 * speed;//decrease progress
			progress = Mathf.Clamp(progress, 0, full);//clamp resulting position between 0 - full duration
			move.tween.fullPosition = progress;//set new position
		}


		//animation handling
		if(Input.GetKey("right") || Input.GetKey("left"))
		{
			// Animation plays only between the ends; at either clamp limit the speed is 0, so the
			// character stands still.
			if(progress != 0 && progress != full)
				animator.SetFloat("Speed", move.speed);
			else//progress is 0 or full
				animator.SetFloat("Speed", 0);
		}
		else//no key pressed
			animator.SetFloat("Speed", 0);
	}


	void LateUpdate()
	{
		//look behind
		if (Input.GetKey ("left")) 
		{
			// Turns the object 180 degrees so it faces backwards while moving left along the path.
			Vector3 dir = transform.localEulerAngles;
			dir.y += 180;
			transform.localEulerAngles = dir;
		}
	}
}
