/*
 * Plays a set of particle systems when a collider on any chosen layer enters this trigger.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class StartParticlesOnTriggerEnter: MonoBehaviour
{
    public LayerMask[] triggeringLayers;
    public ParticleSystem[] particleSystems;

    private void OnTriggerEnter2D(Collider2D other) {
        bool containsLayer = false;
        foreach (var triggeringLayer in triggeringLayers) {
            // A LayerMask holds one bit per layer, so a collider on layer 8 tests bit 256; one
            // match in any mask is enough.
            if ((triggeringLayer.value & (1 << other.gameObject.layer)) != 0) {
                containsLayer = true;
                break;
            }
        }
        
        if (!containsLayer)
            return;
        
        foreach (var particleSystem in particleSystems) {
            // Systems that are already playing are left alone, so a repeat entry does not restart
            // them.
            if (particleSystem.isPlaying)
                continue;
            
            particleSystem.Play();
        }
    }
}
