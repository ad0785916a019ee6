/*
 * Touch-drag for a 2D object. A touch that begins on it starts a drag that follows the finger,
 * with an optional clamp. If its bounds reach a chosen object, the drag ends and that object
 * receives a message. On release it returns to its start position or a set position. Optional
 * messages and particles fire on press and release.
 */
using UnityEngine;

public class bottleDraging : MonoBehaviour {

	public float moveAway;
	
	public bool detected;
	public bool dontMoveToInitialPos;
	public bool moveToMyPosition;

	private Vector3 initialPosition;

	private Vector2 offset;
	public bool dontDetectCollision ;
	public GameObject detectCollisionWithThisObject;
	public string messageNameOnCollision;

	public ParticleSystem particle;
	public AudioSource  particleSound;

	public bool isColide;
	
	public bool SendMessageOnMouseUp;
	public bool SendMessageOnMouseDown;
	public GameObject  targetMouseUpDown;
	public string messageNameUp;
	public string messageNameDown;
	public Vector3 mouseUpPos;
	
	public bool clampValues ;
	public float XminClampValue=0.1f;
	public float XmaxClampValue=0.5f;
	
	public float YminClampValue=0.1f;
	public float YmaxClampValue=0.5f;



	// Use this for initialization
	void Start () {

		// The most recent instance to start becomes ProjectManager.drag, which EyeMovement
		// follows.
		ProjectManager.drag = this;

		initialPosition=transform.position;
		
	}



	// Update is called once per frame
	void Update () {
		
		if (Utility.isTouched ()) {

			// A drag starts only when OverlapPoint at the touch returns this object's own
			// collider.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && GetComponent<Collider2D> () == Physics2D.OverlapPoint (Utility.getPositionVector2 ())) {

				// moveAway lifts the object above the finger. Grabbing 0.2 below its centre with
				// moveAway 1 keeps the centre 1.2 above the touch.
				offset = new Vector2 (this.gameObject.transform.position.x - Utility.getPositionVector2 ().x, this.gameObject.transform.position.y + moveAway - Utility.getPositionVector2 ().y);
				detected = true;

				SendMessageOnDown ();

				if (particle != null) {
					particle.Play ();

					if (particleSound != null) {
						particleSound.Play ();
					}
				}


			}
		
			if (detected) {
				this.gameObject.transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
				if(clampValues){
					Clamp ();
				}
				if (!dontDetectCollision) {
					
					// On overlap the drag stops at once, and isColide keeps the release branch
					// below active for this touch.
					if (detectCollisionWithThisObject.GetComponent<Collider2D> ().bounds.Intersects (this.gameObject.GetComponent<Collider2D> ().bounds)) {
						detected = false;
						isColide = true;
						detectCollisionWithThisObject.SendMessage(messageNameOnCollision);
					} 
				}
			}

			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && (detected || isColide)) {

				SendMessageOnUp ();

				if (particle != null) {
					particle.Stop ();

					if (particleSound != null) {
						particleSound.Stop ();
					}
				}

				// Both branches restore the start position unless dontMoveToInitialPos is set,
				// then override it with mouseUpPos if moveToMyPosition is set; the collision
				// branch also clears isColide.
				if (isColide) {
					if (!dontMoveToInitialPos) {
						this.gameObject.transform.position = initialPosition;
						if(clampValues){
							Clamp ();
						}
						
					} 
					if (moveToMyPosition) {
						SetThisPosition ();
					}

					detected = false;
					isColide = false;
				} else {
					if (!dontMoveToInitialPos) {
						this.gameObject.transform.position = initialPosition;
						if(clampValues){
							Clamp ();
						}


					}
					if (moveToMyPosition) {
						SetThisPosition ();

					}


					detected = false;
				}



			}




			
		}
	}

	
	void SendMessageOnUp ()
	{
		if (SendMessageOnMouseUp) {
			targetMouseUpDown.SendMessage (messageNameUp );
		}
	}

	void SendMessageOnDown ()
	{
		if (SendMessageOnMouseDown) {
			targetMouseUpDown.SendMessage (messageNameDown );
		}
		
	}





	void SetThisPosition ()
	{
		
		this.gameObject.transform.position = mouseUpPos;
	}
	
	void Clamp ()
	{
		float Xclamp = Mathf.Clamp (transform.position.x, XminClampValue, XmaxClampValue); 
		float Yclamp = Mathf.Clamp (transform.position.y, YminClampValue, YmaxClampValue); 
		// Assigning a Vector2 sets z to 0.
		gameObject.transform.position = new Vector2 (Xclamp, Yclamp);

	}










}
