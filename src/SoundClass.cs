/*
 * Serializable pair of an AudioSource and the SoundName that identifies it, editable in the
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class SoundClass
{
	public AudioSource soundClip ;

	public SoundName id;

}
