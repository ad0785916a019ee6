/*
 * Registers itself globally on Start. When played, it re-parents itself under the object named
 * Main Camera and starts every assigned ParticleSystem.
 */
using UnityEngine;

public class Packet_Particle : MonoBehaviour {
	public ParticleSystem[] particles;
	// Use this for initialization
	void Start () {

		ProjectManager.packetParticle=this;
	}
	
	 public void PlayParticle(){
		
	
		Debug.Log("PlayParticle");
		gameObject.transform.SetParent (GameObject.Find ("Main Camera").transform);
		foreach (ParticleSystem p in particles) {
			p.Play ();
		}
		

	}

	

}
