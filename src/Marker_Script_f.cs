using UnityEngine;

/// <summary>
/// Marker that becomes draggable only after being dropped on its target, then can be pulled right
/// until x reaches 2.4.
/// </summary>
public class Marker_Script_f : MonoBehaviour
{

	/// <summary>
	/// make zero.
	/// </summary>
	public float moveAway;

	/// <summary>
	/// this is to show the Item to be used.
	/// </summary>
	public GameObject Marker_icon;

	/// <summary>
	/// this is for the marker Animation.
	/// </summary>
	public GameObject Marker;

	/// <summary>
	/// this is for the current Packet.
	/// </summary>
	public GameObject Current_Packet;

	/// <summary>
	/// this is for the next Packet.
	/// </summary>
	public GameObject Next_Packet;

	/// <summary>
	///  this is offset.
	/// </summary>
	private Vector2 offset;

	/// <summary>
	/// this is for the marker indication.
	/// </summary>
	public GameObject indication;

	/// <summary>
	/// to start dragging.
	/// </summary>
	private bool startDrag;

	/// <summary>
	/// this changed the values occording to it's x value.
	/// </summary>
	private float x;

	/// <summary>
	/// this changed the values occording to it's y value.
	/// </summary>
	private float y;

	/// <summary>
	/// this changed the values occording to it's z value.
	/// </summary>
	private float z;

	/// <summary>
	/// this is for the distance.
	/// </summary>
	float distance=10f;

	/// <summary>
	/// this is for the initial position.
	/// </summary>
	Vector3 initialPos = new Vector3(0f,0f,0f);

	// Use this for initialization
	private void Start ()
	{
		startDrag = false;
		initialPos = gameObject.transform.position;
		

	}

	/// <summary>
	/// this is for the mouse drag.
	/// </summary>
	private void OnMouseDrag ()
	{
		if (startDrag)
		{
			// distance sets the depth for ScreenToWorldPoint; 10 suits a camera ten units from the
			// sprites.
			Vector3 screenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
	
		ProjectManager.PlaySound(SoundName.marker, false, 0f);
		    Vector3 worldPoint = Camera.main.ScreenToWorldPoint(screenPoint);
		    // The lower bound is the current x, so the marker only ever moves right; y stays
		    // fixed. With worldPoint.x 1.0, offset 0.3 and x 0.5 it moves to 1.3.
		    transform.position = new Vector2(Mathf.Clamp(worldPoint.x + offset.x, transform.position.x, 2.4f), transform.position.y);
		  
		    // Exact float compare works because Clamp returns the bound 2.4f itself; later drags
		    // repeat the completion steps.
		    if (transform.position.x == 2.4f)
		    {
			   Marker.GetComponent <SpriteRenderer> ().enabled = false;

			   Current_Packet.SetActive (false);
			   Next_Packet.SetActive (true);
			   ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f, 0f));
		    }
		}
	}

	/// <summary>
	/// this is for the initial offset.
	/// </summary>
	private void OnMouseDown ()
	{ 
	   // Offset keeps the grab point under the cursor; moveAway shifts only y, which the drag
	   // ignores.
	   offset = new Vector2( gameObject.transform.position.x - Utility.getPositionVector2().x,gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
	}

	private void OnMouseUp()
	{
	  ProjectManager.StopSound(SoundName.marker);
	}

	/// <summary>
	/// this is for the sollision between two object.
	/// </summary>
	/// <param name="col">Collision2D.</param>
	private void OnCollisionEnter2D (Collision2D col)
	{
		
		ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);

		Marker_icon.GetComponent <SpriteRenderer> ().enabled = false;

		Marker.GetComponent <SpriteRenderer> ().enabled = true;

		indication.SetActive (false);

		// Drag is enabled only after this first drop.
		startDrag = true;
		
	}
}
