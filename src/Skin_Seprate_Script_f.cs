using UnityEngine;

/// <summary>
/// Two-step skin removal: msg "tool" handles the first layer, "tool1" the second, each armed by its
/// own drop.
/// </summary>
public class Skin_Seprate_Script_f : MonoBehaviour
{
	/// <summary>
	/// this is for the current packet.
	/// </summary>
	public GameObject Current_Packet;

	/// <summary>
	/// this is for the next packet.
	/// </summary>
	public GameObject Next_Packet;

	/// <summary>
	/// left or right layer to be activated.
	/// </summary>
	public GameObject Skin_S_T;

	public GameObject Skin_S_T1;

	/// <summary>
	/// this is icon for the skin.
	/// </summary>
	public GameObject Skin_S_T_icon;

	/// <summary>
	/// this is for the animation of left layer.
	/// </summary>
	public GameObject first_layer;

	/// <summary>
	/// this is for the animation of right layer.
	/// </summary>
	public GameObject first_layer_left;

	/// <summary>
	/// this is for the indication.
	/// </summary>
	public GameObject Indicator8;

	/// <summary>
	/// this is for the indication 9.
	/// </summary>
	public GameObject Indicator9;

	/// <summary>
	/// message according to the left or right layer.
	/// </summary>
	public string msg;

	private bool startdrag1;

	private bool startdrag2;

	// Use this for initialization
	private void Start ()
	{
		startdrag1 = false;

		startdrag2 = false;
		
	}

	// Update is called once per frame
	private void Update ()
	{
	
		if (Utility.isClicked_2D (GetComponent<BoxCollider2D> ()))
		{
			// A tap does nothing until the matching drop has set its flag.
			if(msg == "tool" && startdrag1)
			{
				ProjectManager.PlaySound(SoundName.remove_layer, false, 0f);

				first_layer.GetComponent<Animator>().enabled = true;
				Skin_S_T.GetComponent<Animator>().enabled = true;
				// Stops further taps on this layer while its animation plays.
				Skin_S_T.GetComponent<BoxCollider2D>().enabled = false;
			}
			if(msg == "tool1" && startdrag2)
			{
				ProjectManager.PlaySound(SoundName.remove_layer, false, 0f);
				first_layer_left.GetComponent<Animator>().enabled = true;
				Skin_S_T1.GetComponent<Animator>().enabled = true;
			}
		}
	}

	private void OnCollisionEnter2D (Collision2D col)
	{
		
		if(msg == "tool")
		{

			Skin_S_T.GetComponent<SpriteRenderer>().enabled = true;
			Indicator8.SetActive(true);
			ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);

			// Icon is hidden but kept active for reuse, because packet_tool turns it back on for
			// the second step.
			Skin_S_T_icon.GetComponent<BoxCollider2D>().enabled = false;
			Skin_S_T_icon.GetComponent<SpriteRenderer>().enabled = false;
			startdrag1 = true;

		}
		if(msg == "tool1")
		{
			Skin_S_T1.GetComponent <SpriteRenderer>().enabled = true;
			ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);
			// The second step deactivates the icon outright, since it is not needed again.
			Skin_S_T_icon.SetActive (false);
			if(Indicator8 != null)
			Indicator8.SetActive(false);
			Indicator9.SetActive(true);
			startdrag2 = true;
		}
		
	}

	/// <summary>
	/// this is for the packet left layer change.
	/// </summary>
	public void packet_tool ()
	{
		Skin_S_T_icon.GetComponent<BoxCollider2D>().enabled = true;
		Skin_S_T_icon.GetComponent<SpriteRenderer>().enabled = true;

		Skin_S_T1.GetComponent<BoxCollider2D>().enabled = true;

		Skin_S_T.GetComponent<SpriteRenderer>().enabled = false;

		Indicator8.SetActive(false);

		ProjectManager.StopSound(SoundName.remove_layer);
	}

	/// <summary>
	/// this is for the packet right layer change.
	/// </summary>
	public void packet_tool1 ()
	{
		Skin_S_T1.GetComponent<BoxCollider2D>().enabled = false;

		Skin_S_T1.GetComponent<SpriteRenderer>().enabled = false;

		Indicator9.SetActive(false);
ProjectManager.StopSound(SoundName.remove_layer);
		Current_Packet.SetActive (false);
		Next_Packet.SetActive (true);
		ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f, 0f));
	}
}
