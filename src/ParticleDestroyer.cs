/*
 * Destroys its object once the longest child particle duration has passed, turning looping off so
 * the effects finish by then.
 */
using UnityEngine;
using System.Linq;

public class ParticleDestroyer : MonoBehaviour
{
    void Awake()
    {
        var particles = GetComponentsInChildren<ParticleSystem>();
        // Systems with zero duration are ignored, so durations of 1.5, 3 and 0 give a destroy time
        // of 3 seconds.
        var particlesOrderedByDuration = particles.Where(p => p.main.duration > 0).OrderByDescending(p => p.main.duration);
        var firstLargestParticle = particlesOrderedByDuration.FirstOrDefault();
        float destroyTime = firstLargestParticle.main.duration;

        var loopingParticles = particles.Where(p => p.main.loop == true);
        foreach (var particle in loopingParticles)
        {
            var main = particle.main;
            main.loop = false;
        }

        Destroy(gameObject, destroyTime);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
