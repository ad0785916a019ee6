using UnityEngine;

/// <summary>
/// Tap button that advances to the next packet and shows its pointer.
/// </summary>
public class NextPacket_Script_f : MonoBehaviour
{

	/// <summary>
	/// gameObject to be set activate.
	/// </summary>
	public GameObject nextPacket;

	/// <summary>
	/// gameObject to be set false.
	/// </summary>
	public GameObject currentPacket;

	/// <summary>
	/// another gameObject to be set false.
	/// </summary>
	public GameObject skinLayer;

	/// <summary>
	/// this is for the pointer.
	/// </summary>
	public GameObject Indication;

	// Use this for initialization
	private void Start ()
	{
		
	}

	// Update is called once per frame
	private void Update ()
	{
		
		// Polled every frame; it needs a BoxCollider2D, and nextPacket and currentPacket must be
		// set.
		if (Utility.isClicked_2D (GetComponent <BoxCollider2D> ()))
		{
			ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f,0f));
			ProjectManager.PlaySound (SoundName.buttonpress, false, 0f);

			if(Indication != null)
			Indication.SetActive (true);

			// Activated before currentPacket is deactivated, since this object may sit inside
			// currentPacket and stop updating.
			nextPacket.SetActive (true);

			currentPacket.SetActive (false);

			if(skinLayer != null)
			skinLayer.SetActive (false);
		}
	}
}
