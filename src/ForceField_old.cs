/*
 * Applies force along one local axis of this transform to a rigidbody entering its trigger. When
 * applyContinuously is set, it also pushes every physics step the body stays. The force is used as
 * given, with no mass or extra scaling.
 */
using UnityEngine;

using ModTool.Interface;

public class ForceField_old : ModBehaviour
{
    public enum DIR : int { UP=0, FORWARD=1, RIGHT=2 }
    private Collider last;

    public float force = 10;
    public ForceMode forceMode = ForceMode.Impulse;
    public bool applyContinuously = false;

    public DIR direction=DIR.RIGHT;
    public bool invertDir=false;

    private void OnTriggerEnter(Collider other)
    {
        // A collider that was also the previous one to enter gets no entry push; only the latest
        // is remembered.
        if (other == last)
            return;

        last = other;
        
        ApplyForce(other);
    }
    
    private void OnTriggerStay(Collider other)
    {
        if (!applyContinuously)
            return;

        ApplyForce(other);
    }

    private void ApplyForce(Collider col)
    {
        if (!col.attachedRigidbody)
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

        col.attachedRigidbody.AddForce(dir*force, forceMode);
    }
}
