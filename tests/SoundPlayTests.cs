/*
 * Checks that an entry plays the object's own AudioSource and a second entry keeps its clock.
 */
using System.Threading;
using UnityEngine;
using Xunit;
using static Host;

public class SoundPlayTests
{
    [Fact]
    public void EnteringPlaysItsOwnSourceAndEnteringAgainDoesNotRestartIt()
    {
        SoundPlay sound=Make<SoundPlay>();
        Start(sound);
        Send(sound, "OnTriggerEnter", Player());
        Assert.Same(sound.GetComponent<AudioSource>(), sound.source);
        Assert.True(sound.source.isPlaying);

        Thread.Sleep(20);
        Send(sound, "OnTriggerEnter", Player());
        // After 20 ms asleep, at least 0.02 s shows the clock was not restarted.
        Assert.True(sound.source.time >= 0.02f);
    }
}
