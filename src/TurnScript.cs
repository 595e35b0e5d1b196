/*
 * Spins elementToRotate, or this object's transform, about rotAxis at rotSpeed degrees per second.
 * Optionally it starts at a set or random angle. If no transform is found, the object is
 * deactivated.
 */
using UnityEngine;

using ModTool.Interface;

public class TurnScript : ModBehaviour
{
    [Tooltip("Element to rotate or this if not assigned.")]
    public Transform elementToRotate;
    public float rotSpeed = 10;
    public Vector3 rotAxis;

    public bool randomStartRot=true;
    public float startRotAngle=0;

    /// <summary>
    /// Selects local or world axes for both the start rotation and the per-frame rotation.
    /// </summary>
    public Space space = Space.Self;

    void Start()
    {
        if(!elementToRotate)
            elementToRotate=GetComponent<Transform>();

        if(!elementToRotate)
        {
            Debug.LogError("Could not find element to rotate!");
            gameObject.SetActive(false);
            enabled = false;
            return;
        }

        if(randomStartRot)
        {
            // The start angle is startRotAngle times a random integer from 0 to 359. With
            // startRotAngle 1 any whole-degree start is possible; with 0 there is no start
            // rotation.
            int rnd_ang=UnityEngine.Random.Range(0, 360);
            elementToRotate.Rotate(rotAxis.normalized*startRotAngle*rnd_ang, space);
        }
        else if(startRotAngle!=0f)
        {
            elementToRotate.Rotate(rotAxis.normalized*startRotAngle, space);
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if(!elementToRotate)
            return;

        elementToRotate.Rotate(rotAxis.normalized*rotSpeed*Time.deltaTime, space);
    }
}
