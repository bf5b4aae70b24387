/*
 * Drives every ParticleSystem on this object and its children, fetched fresh on each call. Play
 * starts all of them. PlayLoop and StopLoop touch only the systems with playOnAwake set.
 */
using UnityEngine;

public class UIParticleEffect : MonoBehaviour
{
    public void Play()
    {
        ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
        for(int i=0; i<particles.Length;i++)
        {
            particles[i].Play();
        }
    }

    public void StopLoop()
    {
        ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
        for(int i=0; i<particles.Length;i++)
        {
            // Systems without playOnAwake keep running here.
            if(particles[i].playOnAwake)
            {
                particles[i].Stop();
            }
        }
    }

    public void PlayLoop()
    {
        ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
        for(int i=0; i<particles.Length;i++)
        {
            if(particles[i].playOnAwake)
            {
                particles[i].Play();
            }
        }
    }
}
