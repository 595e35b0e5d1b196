/*
 * Blends the renderer from its starting color toward color_change as tracked colliders come
 * closer. Trigger enter and exit add colliders to cols and remove them. Update finds the nearest
 * collider that is still active and within dist_max, and maps its distance to perc: 1 at dist_min
 * or nearer, 0 at dist_max. With no colliders tracked, perc fades to 0 over reset_time seconds.
 */
using System.Collections.Generic;
using UnityEngine;

using ModTool.Interface;

public class ProxiColor : ModBehaviour
{
    Color color_default;
    public Color color_change=Color.white;

    [Tooltip("Minimum distance for full color")]
    public float dist_min = 0.5f;
    [Tooltip("Maximum distance to start color change")]
    public float dist_max = 3f;
    [Tooltip("Time to reset color after collider left")]
    public float reset_time = 1f;

    HashSet<Collider> cols=new HashSet<Collider>();
    float perc=0f; //The higher, the closer

	// Use this for initialization
	void Start ()
    {
	    color_default=GetComponent<Renderer>().material.color;	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(cols.Count==0 && perc > 0f)
        {
            // A zero reset_time is replaced by 1 on the field itself, so the division below has a
            // nonzero divisor.
            if(reset_time==0f)
                reset_time=1f;

            perc-=Time.deltaTime/reset_time;
            if(perc<0f)
                perc=0f;

            SetColor(perc);
            return;
        }

        //Remove
	    List<Collider> rem=new List<Collider>();
        // -1 means no collider in range; if every collider is removed this pass, the color is left
        // as it was.
        float dist=-1f;
        foreach(Collider col in cols)
        {
            // Colliders destroyed or deactivated inside the trigger send no exit, so they are dropped here.
            if(!col || !col.gameObject.activeInHierarchy)
            {
                rem.Add(col);
                continue;
            }

            float d=Vector3.Distance(transform.position, col.transform.position);
            if(d>dist_max)
            {
                rem.Add(col);
                continue;
            }

            if(dist<0f || d<dist)
            {
                dist=d<dist_min ? dist_min : d;
                // Example: dist_min 0.5, dist_max 3 and a nearest collider at 1.75 give perc 0.5;
                // at 0.3 the distance counts as 0.5, giving 1.
                perc = 1f - (dist - dist_min) / (dist_max - dist_min);
            }
        }

        //Clean
        foreach(Collider col in rem)
            cols.Remove(col);

        //Final color
        if(dist>=0f)
            SetColor(perc);
	}

    private void OnTriggerEnter(Collider col)
    {
        cols.Add(col);
    }
    private void OnTriggerExit(Collider col)
    {
        cols.Remove(col);
    }

    void SetColor(float perc)
    {
        if (perc > 1f)
            perc = 1f;
        else if (perc < 0f)
            perc = 0f;

        Color col=Color.Lerp(color_default, color_change, perc);
        GetComponent<Renderer>().material.color=col;
    }
}
