/*
 * Static hub shared across scenes. Components register themselves in its fields, and other code
 * reaches them through wrappers that do nothing when the component is missing, for particles,
 * sounds and facial expressions. It also holds cross-scene flags and helpers that switch a
 * GameObject's button, drag, collider, renderer or animator on or off when that component is
 * present.
 */
using UnityEngine;

public class ProjectManager
{
	public static bool collided;
	public static bool isFromGamePlay;
	public static bool isFromMiniGame;
	public static bool BackButton;
	public static int itemIndex = 0;
	public static bool wiresClickable ;
	public static AfterAnimOnIndicator4 ind;
	/// <summary>
	/// Stays 1 until CharacterSelection.Selected stores the chosen index.
	/// </summary>
	public static int characterIndex = 1;

	public static particles_script particles;
	public static SceneLoader sceneLoader;
	public static SoundManager MFX;

	public static ActivateNextIcon activateNextIcon;
	public static CompletionParticle complParticle;
	public static Packet_Particle packetParticle;
	public static indicatorController indicator;
	public static bottleDraging drag;
	public static ActiveThisInScene activeInScene;
	public static MomyAnimationController LipsChange;
	public static babyAnimationController BabyLipsChange;


	/// <summary>
	/// Skipped quietly when no mother controller is registered; the baby, particle and sound
	/// wrappers follow the same pattern.
	/// </summary>
	public static void LipsChanges (LipAnim lips, float delay)
	{
		if (LipsChange!=null) {

		LipsChange.MommyChangeExpression (lips, delay);

		}

		
	}

	public static void BabyLipsChanges (LipAnim1 lipsbaby, float delay)
	{
		if (BabyLipsChange!=null) {

			BabyLipsChange.BabyChangeExpression (lipsbaby, delay);

		}

		
	}


	public static void playparticles (Particle_name p)
	{
		if (particles != null) {
			particles.Play (p);
		}
	}

	public static void stopparticles (Particle_name p)
	{
		if (particles != null) {
			particles.Stop (p);
		}
	}

	public static void play_at_pos (Particle_name p, Vector2 pos)
	{
		if (particles != null) {
			particles.PlayParticleAtPos (pos, p);
		}
	}

	public static void PlaySound (SoundName nameOfSound, bool loop = false, float delay = 0f)
	{
		if (MFX != null) {
			MFX.Play (nameOfSound, loop);
		}

	}

	public static void StopSound (SoundName nameOfSound)
	{
	
		if (MFX != null) {
			MFX.Stop (nameOfSound);
		}

	}

	/// <summary>
	/// Ignores a null obj. Otherwise it switches the tk2dButton if present and then the 3D
	/// BoxCollider.
	/// </summary>
	public static void EnableDisableButtonFunctionality (GameObject obj , bool value)
	{

		if (obj != null && obj.GetComponent<tk2dButton> () != null)
		 {
			
			obj.GetComponent<tk2dButton> ().enabled = value;


		}
		if (obj != null)
			EnableDisableBoxCollider (obj, value);

	}

	/// <summary>
	/// Version for draggable objects: switches bottleDraging and the BoxCollider2D.
	/// </summary>
	public static void EnableDisableDrag (GameObject obj , bool value)
	{

		if (obj != null) {
			
			if (obj.GetComponent<bottleDraging> () != null) {
				
				obj.GetComponent<bottleDraging> ().enabled = value;
				
				
			}
			EnableDisableBoxCollider2D (obj, value);
		
		} 

	}

	/// <summary>
	/// obj must be non-null here; each helper leaves the object unchanged when it lacks that
	/// component.
	/// </summary>
	public static void EnableDisableBoxCollider (GameObject obj , bool value)
	{

		if (obj.GetComponent<BoxCollider> () != null)
		{
			
			obj.GetComponent<BoxCollider>().enabled =  value;
			
			
		}

	}
	public static void EnableDisableBoxCollider2D (GameObject obj , bool value)
	{

		if (obj.GetComponent<BoxCollider2D> () != null) {
			
			obj.GetComponent<BoxCollider2D> ().enabled = value;
			
			
		}

	}

	public static void EnableDisableSpriteRenderer (GameObject obj , bool value)
	{

		if (obj.GetComponent<SpriteRenderer> () != null) {
			
			obj.GetComponent<SpriteRenderer> ().enabled = value;
			
			
		}

	}

	public static void EnableDisableMeshRenderer (GameObject obj , bool value)
	{
	
		if (obj.GetComponent<MeshRenderer> () != null) {
			
			obj.GetComponent<MeshRenderer> ().enabled = value;
			
			
		}

	}

	public static void EnableDisableAnimator (GameObject obj , bool value)
	{

		if (obj.GetComponent<Animator> () != null) {
			
			obj.GetComponent<Animator> ().enabled = value;
			
			
		}

	}

	/// <summary>
	/// Any nonzero stored RemoveAds value counts as purchased; a missing key reads as 0.
	/// </summary>
	public static bool isRemoveAdsPurchased()
	{
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
			return false;
		} else {
			return true;
		}

		
	}












}
