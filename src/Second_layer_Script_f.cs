using UnityEngine;

/// <summary>
/// Tap swaps Layer1 for Layer2 and may open the next packet.
/// </summary>
public class Second_layer_Script_f : MonoBehaviour
{

	/// <summary>
	/// this is for the first layer.
	/// </summary>
	public GameObject Layer1;

	/// <summary>
	/// this is for the second layer.
	/// </summary>
	public GameObject Layer2;

	/// <summary>
	/// this is for the target layer.
	/// </summary>
	public GameObject Layer3;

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
		
		// Layer1 and Layer2 must be set; Layer3 and the packets are optional.
		if (Utility.isClicked_2D (GetComponent <BoxCollider2D> ()))
		{
			Layer1.SetActive (false);
			Layer2.SetActive (true);

			if(Layer3 != null)
			Layer3.SetActive (true);

			if(nextPacket != null)
			nextPacket.SetActive (true);

			if(currentPacket != null)
			currentPacket.SetActive (false);

			ProjectManager.PlaySound(SoundName.puch, false, 0f);
		}
	}
}
