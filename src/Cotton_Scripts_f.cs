using UnityEngine;


/// <summary>
/// Starts the cotton and medicine animations when the cotton is dropped, then moves to the next
/// packet.
/// </summary>
public class Cotton_Scripts_f : MonoBehaviour {

	/// <summary>
	/// this is for the next Packet.
	/// </summary>
	public GameObject nextPacket;

	/// <summary>
	/// this is for the current packet.
	/// </summary>
	public GameObject currentPacket;

	/// <summary>
	/// this is for the cotton Animation.
	/// </summary>
	public GameObject cotton;

	/// <summary>
	/// this is for the cotton_Demo.
	/// </summary>
	public GameObject cotton_icon;

	/// <summary>
	/// this is for the medicine Animation.
	/// </summary>
	public GameObject medicien;

	/// <summary>
	/// this is for line Renderer.
	/// </summary>
	public GameObject line;

	/// <summary>
	/// this is for indication.
	/// </summary>
	public GameObject indication;
  
	// Use this for initialization
	private void Start () {
		
	}
	
	// Update is called once per frame
	private void Update ()
	{
	   
	}

	/// <summary>
	/// Every collision replays both sounds and re-enables the animators; there is no guard against
	/// repeat drops.
	/// </summary>
	private void OnCollisionEnter2D (Collision2D col)
	{
		ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);

		ProjectManager.PlaySound(SoundName.cotton, false, 0f);

	    indication.SetActive (false);

		// Only the renderer and animator are switched on, so the cotton object must start active
		// with both disabled.
		cotton.GetComponent<SpriteRenderer> ().enabled = true;

		cotton.GetComponent<Animator> ().enabled = true;

		medicien.GetComponent<SpriteRenderer> ().enabled = true;

		medicien.GetComponent<Animator> ().enabled = true;

		cotton_icon.SetActive(false);
		
	}

	/// <summary>
	/// this function is used for the packet change.
	/// </summary>
	private void ForNextPacket ()
	{
		ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f, 0f));

		nextPacket.SetActive (true);

		currentPacket.SetActive (false);

		line.SetActive (true);

		ProjectManager.StopSound(SoundName.cotton);
	}
}
