using UnityEngine;

/// <summary>
/// The scene's sounds, each an AudioSource under its SoundName. Registers itself as
/// ProjectManager.MFX, which the scripts play through.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public SoundClass[] sounds;

	void Awake ()
	{
		ProjectManager.MFX = this;
	}

	public void Play (SoundName name, bool loop)
	{
		SoundClass sound = Find (name);
		if (sound != null) {
			sound.soundClip.loop = loop;
			sound.soundClip.Play ();
		}
	}

	public void Stop (SoundName name)
	{
		SoundClass sound = Find (name);
		if (sound != null) {
			sound.soundClip.Stop ();
		}
	}

	public void StopAll ()
	{
		foreach (SoundClass sound in sounds) {
			sound.soundClip.Stop ();
		}
	}

	SoundClass Find (SoundName name)
	{
		foreach (SoundClass sound in sounds) {
			if (sound.id == name) {
				return sound;
			}
		}
		return null;
	}
}
