/*
 * Spins the object forever about its local X axis, adding rotation degrees every duration seconds
 * at constant speed.
 */
using UnityEngine;
using DG.Tweening;

public class RotationHelper : MonoBehaviour {

	public float duration;
	public int rotation;
	
	void Start () 
	{
		transform.DORotate(new Vector3(rotation, 0, 0), duration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1);
	}
}
