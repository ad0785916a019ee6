/*
 * Rotates this object about x by xAngle and back, looping, via iTween.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour {
	
	[Range(0f,1f)]
	public float xAngle=0.25f;
	
	void Start () {
		iTween.RotateBy(gameObject, iTween.Hash("x", xAngle, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
	
}
