using UnityEngine;

/// <summary>
/// Shared drop handler for simple tools; the spray and bandage sounds are both stopped at the end,
/// whichever tool this is.
/// </summary>
public class Item_Script_f : MonoBehaviour
{
	/// <summary>
	/// this is for the item to be worked Animation.
	/// </summary>
	public GameObject Item;

	/// <summary>
	/// this is to show the Item to be used.
	/// </summary>
	public GameObject Item_Icon;

	/// <summary>
	/// this is for the Skin Layer.
	/// </summary>
	public GameObject Layer;

	/// <summary>
	/// this is for the Indication.
	/// </summary>
	public GameObject Hint_Item;

	/// <summary>
	/// this is for the next Packet.
	/// </summary>
	public GameObject nextPacket;

	/// <summary>
	/// this is for the current Packet.
	/// </summary>
	public GameObject currentPacket;

	// Use this for initialization
	private void Start ()
	{
		
	}
		
	// Update is called once per frame
	private void Update ()
	{
	   	
	}

	/// <summary>
	/// this is for the collision between two object.
	/// </summary>
	/// <param name="col">Second object.</param>
	private void OnCollisionEnter2D (Collision2D col)
	{
		
		// Layer is optional, unlike Item, Item_Icon and Hint_Item, which throw if unset.
		if (Layer != null)
		{
			Layer.SetActive (true);
		}
		ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);

			Item.GetComponent <SpriteRenderer> ().enabled = true;

			Item.GetComponent <Animator> ().enabled = true;

			Item_Icon.SetActive (false);

			Hint_Item.SetActive (false);
		
	}

	/// <summary>
	/// this is after animation function.
	/// </summary>
	public void After_Anim ()
	{
		// Packets are optional here so the last step of a scene can leave both unset.
		if(nextPacket != null)
		nextPacket.SetActive (true);

		if(currentPacket != null)
		currentPacket.SetActive (false);

		ProjectManager.StopSound(SoundName.spray);

		ProjectManager.StopSound(SoundName.bandage);

		ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f,0f));

	}

}
