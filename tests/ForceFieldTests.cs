/*
 * Checks the three force pads on fresh player bodies of mass 2: where the push points, its size,
 * no push without a Rigidbody or with a negative force, one push per entry, inversion, and the
 * stay message.
 */
using UnityEngine;
using Xunit;
using static Host;

public class ForceFieldTests
{
    // A pad turned 90 degrees about up, so its forward is the scene's right.
    static T Pad<T>() where T : Component
    {
        T pad=Make<T>();
        pad.transform.Rotate(new Vector3(0f, 90f, 0f));
        return pad;
    }

    static Vector3 Enter(Component pad, Collider player)
    {
        Send(pad, "OnTriggerEnter", player);
        return player.attachedRigidbody.velocity;
    }

    [Fact]
    public void ForceFieldPushesAlongItsLocalAxisByForceAndMass()
    {
        // The pad's forward is scene right, so the whole push shows in x and none in z.
        Vector3 v=Enter(Pad<ForceField>(), Player());
        Assert.Equal(0.01f, v.x, 0.0001);
        Assert.Equal(0f, v.z, 0.0001);
    }

    [Fact]
    public void ForceFieldv2PushesAlongItsLocalAxisByForceAndMass()
    {
        Vector3 v=Enter(Pad<ForceFieldv2>(), Player());
        Assert.Equal(0.01f, v.x, 0.0001);
        Assert.Equal(0f, v.z, 0.0001);
    }

    [Fact]
    public void ForceFieldOldPushesUnscaledAlongRightAsAnImpulse()
    {
        // Left unturned; its push still lands in x.
        Vector3 v=Enter(Make<ForceField_old>(), Player());
        Assert.Equal(5f, v.x, 0.0001);
    }

    [Fact]
    public void PushesNothingWithoutRigidbodyOrPositiveForceNorTwiceForOneEntry()
    {
        ForceField pad=Pad<ForceField>();
        // These walls have no Rigidbody, so the test only needs the pads to return without
        // throwing.
        Send(pad, "OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        Send(Make<ForceField_old>(), "OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());

        Collider player=Player();
        Enter(pad, player);
        // A second entry by the same body leaves the 0.01 from the first.
        Assert.Equal(0.01f, Enter(pad, player).x, 0.0001);

        ForceField weak=Pad<ForceField>();
        weak.force = -5f;
        Assert.Equal(0f, Enter(weak, Player()).x, 0.0001);
    }

    [Fact]
    public void InvertDirReverses()
    {
        ForceField pad=Pad<ForceField>();
        pad.invertDir = true;
        Assert.Equal(-0.01f, Enter(pad, Player()).x, 0.0001);
    }

    [Fact]
    public void StayPushesOnlyWhenApplyContinuously()
    {
        ForceField pad=Pad<ForceField>();
        Collider player=Player();
        Send(pad, "OnTriggerStay", player);
        Assert.Equal(0.01f, player.attachedRigidbody.velocity.x, 0.0001);

        pad.applyContinuously = false;
        // With applyContinuously off, the stay adds nothing to the 0.01 already there.
        Send(pad, "OnTriggerStay", player);
        Assert.Equal(0.01f, player.attachedRigidbody.velocity.x, 0.0001);
    }
}
