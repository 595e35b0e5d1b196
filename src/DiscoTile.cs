/*
 * Cycles the renderer color along colorGradient each physics step, pausing while an attached
 * TileDrop is at the bottom or resetting. pos moves 0.1*changeSpeed per second.
 */
using UnityEngine;

using ModTool.Interface;

public class DiscoTile : ModBehaviour {

    public Gradient colorGradient;
    TileDrop tile;

    public float changeSpeed=2f;
    public bool loop=true;

    private float pos=0f;
    private bool move_right=true;
    bool prev_end=false;

    // Use this for initialization
    void Awake()
    {
        tile = GetComponent<TileDrop>();
    }

    void FixedUpdate()
    {
        if (tile && (tile.IsBottom() || tile.IsResetting()))
            return;

        bool turn=false;
        // Past an end, pos is clamped and that end's color is shown. With loop the direction
        // reverses; otherwise pos restarts at 0.
        if (pos > 1f)
        {
            pos=1f;
            turn=true;
        }
        else if (pos < 0f)
        {
            pos=0f;
            turn=true;
        }

        GetComponent<Renderer>().material.color=colorGradient.Evaluate(pos);

        pos += Time.fixedDeltaTime * changeSpeed * 0.1f * (move_right ? 1 : -1);

        // pos is advanced before the flip, so it is still past the end on the next step; prev_end
        // keeps that second turn from undoing the first.
        if (turn && prev_end)
            turn = false;

        if (turn && loop)
            move_right = !move_right;
        else if (turn)
            pos = 0f;

        prev_end = turn;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position + Vector3.up*2f, 1f);
    }
}
