/*
 * Checks how ProxiColor's color follows the nearest collider inside its trigger and fades back
 * once none counts, with Proxi starting black and each At player standing on the x axis.
 */
using UnityEngine;
using Xunit;
using static Host;

public class ProxiColorTests
{
    // Black at the origin, blending to white between dist_min 0.5 and dist_max 3.
    static ProxiColor Proxi()
    {
        ProxiColor proxi=Make<ProxiColor>();
        proxi.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f);
        Start(proxi);
        return proxi;
    }

    static Collider At(float x)
    {
        Collider player=Player();
        player.transform.position = new Vector3(x, 0f, 0f);
        return player;
    }

    [Fact]
    public void BlendFollowsTheNearestColliderAndFadesBackOnceNoneRemain()
    {
        ProxiColor proxi=Proxi();
        Collider far=At(1.75f), near=At(1f);
        Send(proxi, "OnTriggerEnter", near);
        Step(proxi, 1);
        // Distance 1 is a fifth of the way from 0.5 to 3, and red reads 0.8.
        Assert.Equal(0.8f, ColorOf(proxi).r, 0.001);

        Send(proxi, "OnTriggerEnter", far);
        Step(proxi, 1);
        // Adding the farther collider leaves the nearer one's 0.8.
        Assert.Equal(0.8f, ColorOf(proxi).r, 0.001);

        Send(proxi, "OnTriggerExit", far);
        Send(proxi, "OnTriggerExit", near);
        Step(proxi, 25);
        // 25 frames are 0.5 s, and red falls from 0.8 to 0.3: one per second.
        Assert.Equal(0.3f, ColorOf(proxi).r, 0.001);
    }

    [Fact]
    public void DropsAColliderBeyondDistMaxOrDeactivatedWhileStillInside()
    {
        ProxiColor proxi=Proxi();
        Collider player=At(2f), other=At(1.75f);
        Send(proxi, "OnTriggerEnter", player);
        Send(proxi, "OnTriggerEnter", other);
        Step(proxi, 1);
        player.transform.position = new Vector3(4f, 0f, 0f);
        other.gameObject.SetActive(false);
        Step(proxi, 1);
        // Neither a body beyond 3 nor an inactive one counts, and moving back inside without a new
        // entry does not bring it back.
        player.transform.position = new Vector3(2f, 0f, 0f);
        Step(proxi, 10);
        Assert.Equal(0.3f, ColorOf(proxi).r, 0.001);
    }

    [Fact]
    public void ResetTimeZeroIsTakenAsOne()
    {
        ProxiColor proxi=Proxi();
        proxi.reset_time = 0f;
        Collider player=At(1.75f);
        Send(proxi, "OnTriggerEnter", player);
        Step(proxi, 1);
        Send(proxi, "OnTriggerExit", player);
        Step(proxi, 10);
        Assert.Equal(0.3f, ColorOf(proxi).r, 0.001);
    }
}
