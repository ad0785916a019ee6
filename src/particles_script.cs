/*
 * Holds a serialized list that pairs particle systems with Particle_name ids and plays them by id.
 * It registers itself in ProjectManager.particles and is kept across scene loads. Play and
 * PlayParticleAtPos spawn new copies, while ParticleRef and Stop act on the listed system itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


[System.Serializable]
public class particleclass
{
    public ParticleSystem particles;
    public Particle_name id;
}
public class particles_script : MonoBehaviour
{
    [SerializeField]
    List<particleclass> particle;



    // Use this for initialization
    void Awake()
    {

        // Forces the main camera to a 9:16 aspect, since 0.5625 is 9 divided by 16.
        Camera.main.aspect = 0.5625f;
        ProjectManager.particles = this;

        DontDestroyOnLoad(this.gameObject);


    }

    public void Play(Particle_name n)
    {
        // Find returns null when no entry has the id, and the next access then throws. With
        // duplicate ids, the first entry wins.
        var Particleclass = particle.Find(delegate(particleclass s) { return s.id == n; });
        if (n == Particle_name.Ending_celebrations)
        {
            ParticleSystem o = Instantiate(Particleclass.particles, Vector3.zero, Particleclass.particles.transform.rotation);
            // Ending celebrations move to (0, -6.62). The copy has no parent, so localPosition is
            // its world position.
            o.transform.localPosition = new Vector2(0, -6.62f);
        }
        else
        {
            Instantiate(Particleclass.particles, Vector3.zero, Particleclass.particles.transform.rotation);
        }
    }
    public GameObject ParticleRef(Particle_name n)
    {
        var Particleclass = particle.Find(delegate(particleclass s) { return s.id == n; });
        return Particleclass.particles.transform.gameObject;
    }
    public void Stop(Particle_name n)
    {
        var Particleclass = particle.Find(delegate(particleclass s) { return s.id == n; });
        // Stops only the listed system, not any copies that Play has spawned.
        Particleclass.particles.Stop();
    }
    public void PlayParticleAtPos(Vector2 pos, Particle_name n)
    {
        Vector3 pos1 = new Vector3(pos.x, pos.y, 0);
        var Particleclass = particle.Find(delegate(particleclass s) { return s.id == n; });
        Instantiate(Particleclass.particles, pos1, Particleclass.particles.transform.rotation);


    }

}
