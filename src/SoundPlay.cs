/*
 * Plays the AudioSource when something enters the trigger, unless it is still playing, so
 * overlapping entries don't restart the clip.
 */
using UnityEngine;
using System.Linq;

using ModTool.Interface;

[RequireComponent(typeof(AudioSource))]
public class SoundPlay : ModBehaviour
{
    [Tooltip("Auto assigned from this object if not set")]
    public AudioSource source;

    private void Awake()
    {
        if(!source)
            source=GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (source.isPlaying)
            return;

        source.Play();
    }
}
