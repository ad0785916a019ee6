using UnityEngine;

/// <summary>
/// Shows the closing injection animation on drop; that animation's events call AfterAnim and
/// AfterAnim13 by name, so renaming either breaks the sequence.
/// </summary>
public class Injection_Completion_f : MonoBehaviour
{

	/// <summary>
	///  this is for the ending Animation.
	/// </summary>
	public GameObject CompleteInjection;

	/// <summary>
	///  this is for the ending Animation layer.
	/// </summary>
	public GameObject Mid_Layer;

	/// <summary>
	///  this is for the injection_Demo.
	/// </summary>
	public GameObject CompleteInjection_Icon;
	public GameObject CompleteInjection_Hint;

	// Use this for initialization
	private void Start ()
	{
		
	}
	
	// Update is called once per frame
	private void Update ()
	{
	   
	}

	/// <summary>
	/// Runs on any 2D collision, whatever col is, and nothing stops a second drop from replaying
	/// the sound and reactivating the animation.
	/// </summary>
	private void OnCollisionEnter2D (Collision2D col)
	{
	   
	  ProjectManager.PlaySound(SoundName.dragdrop, false, 0f);

			CompleteInjection.SetActive (true);

			CompleteInjection_Icon.SetActive (false);

			CompleteInjection_Hint.SetActive(false);
		
	}

	public void AfterAnim ()
	{
		
	  ProjectManager.PlaySound(SoundName.injection, false, 0f);
	}

	public void AfterAnim13 ()
	{
		   
		// Needs a SceneEnded_Telrara on this same object; without it GetComponent returns null and the
		// call throws before the particle plays.
		GetComponent <SceneEnded_Telrara> ().SceneEnd ();

		ProjectManager.play_at_pos (Particle_name.Task_Complition, new Vector2 (-2.5f, 0f));
	}
}
