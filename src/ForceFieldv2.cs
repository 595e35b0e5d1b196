/*
 * Same behaviour as ForceField: a trigger pushes rigidbodies along this transform's up, forward or
 * right axis. The push happens on entry and, optionally, each physics step while they stay. The
 * base force is scaled down by 0.001 and optionally by the body's mass.
 */
using UnityEngine;

using ModTool.Interface;

public class ForceFieldv2 : ModBehaviour
{
    public enum DIR : int { UP = 0, FORWARD = 1, RIGHT = 2 }
    private Collider last;

    public float force = 5;
    public ForceMode forceMode = ForceMode.VelocityChange;
    public bool applyContinuously = true;
    public bool useRigidbodyMass = true;

    [Tooltip("Direction to apply force (e.g. forward = local z)")]
    public DIR direction = DIR.FORWARD;
    public bool invertDir = false;

    /// <summary>
    /// Scales the inspector force down; force 5 on a body of mass 1 becomes 0.005 per call.
    /// </summary>
    float defaultForceMultiplier=0.001f;

    private void OnTriggerEnter(Collider other)
    {
        // The last entering collider is stored, and a repeat entry by it is skipped.
        if (other == last)
            return;

        last = other;

        ApplyForce(other);
    }
    
    private void OnTriggerStay(Collider other)
    {
        if (!other || !applyContinuously)
            return;

        ApplyForce(other);
    }

    private void ApplyForce(Collider col)
    {
        if (!col || !col.attachedRigidbody)
            return;

        Vector3 dir=Vector3.zero;
        switch (direction)
        {
            case DIR.UP: dir = transform.up; break;
            case DIR.FORWARD: dir = transform.forward; break;
            case DIR.RIGHT: dir = transform.right; break;
        }

        if (invertDir)
            dir *= -1f;

        float mass=useRigidbodyMass ? col.attachedRigidbody.mass : 1f;
        float fin_force=force * defaultForceMultiplier * mass;
        // A non-positive scaled force applies nothing, so setting force to 0 disables the field.
        if (fin_force <= 0f)
            return;

        col.attachedRigidbody.AddForce(dir*fin_force, forceMode);
    }
}
