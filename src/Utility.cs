using UnityEngine;

/// <summary>
/// Touch helpers the scripts share: touch 0 in screen and world space, and taps on 2D colliders.
/// </summary>
public static class Utility
{
	public static bool isTouched ()
	{
		return Input.touchCount > 0;
	}

	/// <summary>
	/// The phase of touch i, Canceled when there is no such touch.
	/// </summary>
	public static TouchPhase getTouched_Phase2D (int i)
	{
		if (Input.touchCount > i) {
			return Input.GetTouch (i).phase;
		}
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// The touch point in world space, through the main camera.
	/// </summary>
	public static Vector2 getPositionVector2 ()
	{
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	/// <summary>
	/// True on the frame touch 0 begins, when the collider found under it is this one.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider)
	{
		return collider != null && getTouched_Phase2D (0) == TouchPhase.Began && Physics2D.OverlapPoint (getPositionVector2 ()) == collider;
	}

	/// <summary>
	/// The same, looking only at colliders within the layer mask.
	/// </summary>
	public static bool isClicked_2Dlayer (Collider2D collider, LayerMask mask)
	{
		return collider != null && getTouched_Phase2D (0) == TouchPhase.Began && Physics2D.OverlapPoint (getPositionVector2 (), mask) == collider;
	}
}
