/*
 * Checks that entering a trigger starts each particle system without restarting one that is
 * already playing.
 */
using System.Threading;
using UnityEngine;
using Xunit;
using static Host;

public class TriggerPSysTests
{
    [Fact]
    public void EnteringPlaysEachSystemLeavingOneAlreadyPlaying()
    {
        TriggerPSys trigger=Make<TriggerPSys>();
        trigger.psys = new[] { Make<ParticleSystem>(), Make<ParticleSystem>() };
        trigger.psys[0].Play();
        Thread.Sleep(20);

        Send(trigger, "OnTriggerEnter", Player());
        // A time still at least 0.02 after the 20 ms sleep shows the first system was not
        // restarted.
        Assert.True(trigger.psys[0].time >= 0.02f);
        Assert.True(trigger.psys[1].isPlaying);
    }
}
