/*
 * Makes a pupil follow the dragged object: each frame the offset from the eye toward the target is
 * limited to radius, and the resulting position is then clamped to a fixed box.
 */
using UnityEngine;

public class EyeMovement : MonoBehaviour {
	GameObject target; 

	public GameObject eye;
	Vector3 distanceToTarget;
	Vector3 finalPupilPosition;
	public float radius = 0.15f;

	public float XminClampValue=0.1f;
	public float XmaxClampValue=0.5f;

	public float YminClampValue=0.1f;
	public float YmaxClampValue=0.5f;


	/// <summary>
	/// Picks up whichever bottleDraging registered last; if none is registered, target keeps its
	/// previous value.
	/// </summary>
	void UpdateDragRef ()
	{
		if (ProjectManager.drag != null) {
			if (ProjectManager.drag.gameObject != null) {
				target = ProjectManager.drag.gameObject;
			}
		}
	}

	void Update ()
	{
		UpdateDragRef ();
		distanceToTarget = target.transform.position - eye.transform.position;
		// clamp pupil
		distanceToTarget = Vector3.ClampMagnitude (distanceToTarget, radius);
		// pupil
		finalPupilPosition = eye.transform.position + distanceToTarget;
		gameObject.transform.position = finalPupilPosition;

		// This runs after the radius limit and drops z. With the defaults, a pupil at x = 0.7 ends
		// up at 0.5.
		float Xclamp = Mathf.Clamp (transform.position.x, XminClampValue, XmaxClampValue); 
		float Yclamp = Mathf.Clamp (transform.position.y, YminClampValue, YmaxClampValue); 
		gameObject.transform.position = new Vector2 (Xclamp, Yclamp);

	}
}
