/*
 * Checks how a turning script sets its starting yaw in Start and then turns by rotSpeed degrees a
 * second about rotAxis, in local or scene axes. Each spinner turns about the up axis, so forward
 * swings from scene forward toward positive x.
 */
using UnityEngine;
using Xunit;
using static Host;

public class TurnScriptTests
{
    static TurnScript Spinner(bool randomStartRot, float startRotAngle, float rotSpeed)
    {
        TurnScript turn=Make<TurnScript>();
        turn.rotAxis = Vector3.up;
        turn.randomStartRot = randomStartRot;
        turn.startRotAngle = startRotAngle;
        turn.rotSpeed = rotSpeed;
        return turn;
    }

    [Fact]
    public void TurnsItselfRotSpeedDegreesASecondAboutRotAxis()
    {
        TurnScript turn=Spinner(false, 0f, 90f);
        Start(turn);
        // 50 steps at 90 degrees a second make a quarter turn, which brings forward onto x.
        Step(turn, 50);
        Assert.Equal(1f, turn.transform.forward.x, 0.001);
    }

    [Fact]
    public void StartTurnIsFixedOrARandomMultipleOfStartRotAngle()
    {
        TurnScript turn=Spinner(false, 90f, 0f);
        Start(turn);
        Assert.Equal(1f, turn.transform.forward.x, 0.001);

        TurnScript random=Spinner(true, 90f, 0f);
        Start(random);
        Vector3 f=random.transform.forward;
        // Any random multiple of 90 leaves forward on the x or z axis, so one of those two
        // components is zero.
        Assert.Equal(0f, Mathf.Abs(f.x) * Mathf.Abs(f.z), 0.001);
    }

    // Pitched down, the local up is the scene's forward: about it forward turns right, about the
    // scene's up it stays down.
    [Fact]
    public void TurnsAboutLocalAxesInSelfAndSceneAxesInWorld()
    {
        foreach (Space space in new[] { Space.Self, Space.World })
        {
            TurnScript turn=Spinner(false, 0f, 90f);
            turn.space = space;
            // This pitch is set before Start and before stepping, so the turning begins from a
            // tile pointing down.
            turn.transform.Rotate(new Vector3(90f, 0f, 0f));
            Start(turn);
            Step(turn, 50);
            Assert.Equal(space == Space.Self ? 1f : 0f, turn.transform.forward.x, 0.001);
            Assert.Equal(space == Space.Self ? 0f : -1f, turn.transform.forward.y, 0.001);
        }
    }
}
