/*
 * When something enters the trigger, starts each listed particle system that is not already
 * playing.
 */
using UnityEngine;

using ModTool.Interface;

public class TriggerPSys : ModBehaviour
{
    [Tooltip("Particle systems to trigger when trigger is entered.")]
    public ParticleSystem[] psys;

    private void OnTriggerEnter(Collider other)
    {
        foreach(ParticleSystem ps in psys)
        {
            if (ps.isPlaying)
                continue;

            ps.Play();
        }
    }
}
