/*
 * Drops a tile by dropDepth after it is touched, then can raise it back. StartDrop and StartReset
 * arm one of two modes, and FixedUpdate runs the active one: a countdown that tints the color,
 * then movement of posOffset. CropPos clamps the tile between startPos and startPos-dropDepth and
 * keeps the top and bottom flags. Reaching bottom ends a drop and, with resetSelf, schedules a
 * reset after waitBeforeAutoReset. Reaching top ends a reset and re-enables the colliders. Other
 * scripts read the state through the Is* methods.
 */
using UnityEngine;

using ModTool.Interface;

[RequireComponent(typeof(Collider))]
public class TileDrop : ModBehaviour
{
    /// <summary>
    /// World y at Start; the tile's height is always startPos plus posOffset, which CropPos keeps
    /// between -dropDepth and 0.
    /// </summary>
    float startPos;
    float posOffset;
    /// <summary>
    /// Full length of the current wait, used to turn the remaining waitTime into a 0 to 1 tint
    /// fraction.
    /// </summary>
    float waitTime_start;
    float waitTime;
    float dropSpeed;
    float resetSpeed;
    Color defColor;
    /// <summary>
    /// Color at the moment a drop or reset began, so each tint starts from whatever color the tile
    /// had.
    /// </summary>
    Color startColor;
    Color dropColor;

    [Space]
    public bool resetSelf=true;
    public float waitBeforeAutoReset=4f;
    public bool disableCollidersWhenDown=true;

    [Tooltip("How long to wait before tile drops after being touched")]
    public float holdTime = 5f;
    [Tooltip("Min and max dropspeed range")]
    public Vector2 dropSpeedFromTo = new Vector2(2f, 3f);
    [Tooltip("Range for how long it takes to reset the tile (move up)")]
    public Vector2 resetSpeedFromTo = new Vector2(1f, 2f);
    [Tooltip("How deep to move? (automatically assigned if dropToFixedHeight is true)")]
    public float dropDepth = 5f;
    [Tooltip("Color to change to after triggered for falling")]
    public Color dropColorTo=Color.red;

    [Space]
    [Tooltip("If enabled, uses below drop height and ignores drop depth")]
    public bool dropToFixedHeight = false;
    public float fixedDropHeight = 0f;

    bool drop=false;
    bool reset=false;
    bool top=false;
    bool bottom=false;

    bool isWinningTile=false;
    bool randomlyDropped=false;

    // Use this for initialization
    void Start()
    {
        startPos = transform.position.y;

        defColor = GetComponent<Renderer>().material.color;
        startColor=defColor;
        dropColor=dropColorTo;

        if(dropToFixedHeight)
            dropDepth=Mathf.Abs(fixedDropHeight-transform.position.y);

        // At startPos this sets top and enables the colliders before any drop.
        CropPos();
    }

    void FixedUpdate()
    {
        //Drop
        if (drop)
        {
            if (waitTime > 0f)
            {
                // The countdown lands on exactly 0, so the check below switches the colliders off
                // on the last wait step.
                if (waitTime - Time.fixedDeltaTime > 0f)
                    waitTime -= Time.fixedDeltaTime;
                else if (waitTime != 0f)
                    waitTime = 0f;

                if(waitTime==0f)
                {
                    if(disableCollidersWhenDown)
                    {
                        Collider[] cols=GetComponents<Collider>();
                        foreach(Collider col in cols)
                            col.enabled=false;
                    }
                }

                // Example: waitTime_start 5 with 1.25 left tints 0.75 of the way to dropColor.
                // Passing true skips this when a DiscoTile is attached.
                float perc=1f - waitTime / waitTime_start;
                SetColor(Color.Lerp(startColor, dropColor, perc), true);
            }

            // Falling starts only after the wait and stops once CropPos sets bottom.
            if(!bottom && waitTime<=0f)
            {
                posOffset -= Time.fixedDeltaTime * dropSpeed;
                SetPos(posOffset);
            }
        }
        else if(reset) //Reset
        {
            if (waitTime > 0f)
            {
                if (waitTime - Time.fixedDeltaTime > 0f)
                    waitTime -= Time.fixedDeltaTime;
                else if(waitTime!=0f)
                    waitTime = 0f;

                float perc = 1f - waitTime / waitTime_start;
                // Passes false, so the fade back to defColor applies even when a DiscoTile is
                // attached.
                SetColor(Color.Lerp(startColor, defColor, perc), false);
            }

            if(!top && waitTime <= 0f)
            {
                posOffset += Time.fixedDeltaTime * resetSpeed;
                SetPos(posOffset);
            }
        }

        // Runs every step, so reaching top or bottom is handled right after the move.
        CropPos();
    }

    float GetRandomInRange(Vector2 range)
    {
        return Random.Range(range.x, range.y);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!isActiveAndEnabled)
            return;

        // Touches are ignored while a drop or reset is under way, including its wait. An idle
        // tile, even one left at the bottom, can be started again.
        if ((drop && !bottom) || (reset && !top))
            return;

        StartDrop(false, holdTime);
    }

    private void OnTriggerStay(Collider other)
    {
        if (!isActiveAndEnabled)
            return;

        if ((drop && !bottom) || (reset && !top))
            return;

        StartDrop(false, holdTime);
    }

    //Make sure the tile moves between start and min position of the offset
    public void CropPos()
    {
        if(transform.position.y>=startPos)
        {
            posOffset = 0f;
            SetPos(posOffset);

            if(!top)
            {
                top=true;
                bottom=false;
                reset=false;

                if(disableCollidersWhenDown)
                {
                    Collider[] cols=GetComponents<Collider>();
                    foreach(Collider col in cols)
                        col.enabled=true;
                }
            }

            return;
        }

        if(transform.position.y<=startPos-dropDepth)
        {
            posOffset = -dropDepth;
            SetPos(posOffset);

            if(!bottom)
            {
                bottom=true;
                top=false;

                // Only a drop that reaches bottom can schedule the automatic reset.
                if(drop)
                {
                    drop=false;

                    if(resetSelf)
                        StartReset(waitBeforeAutoReset);
                }
            }

            return;
        }

        // Between the limits neither flag holds, so reaching either limit again runs its
        // transition once more.
        if(top || bottom)
            top=bottom=false;
    }

    public void StartDrop(bool randomDrop=false, float timeWait=-1f)
    {
        // Negative timeWait means holdTime. The wait lasts at least one step, so its end still
        // tints and switches the colliders off.
        waitTime = Mathf.Max(timeWait < 0f ? holdTime : timeWait, Time.fixedDeltaTime);
        waitTime_start=waitTime;

        startColor=GetComponent<Renderer>().material.color;

        drop = true;
        reset = false;

        randomlyDropped=randomDrop;
        dropSpeed = GetRandomInRange(dropSpeedFromTo);
    }

    public void StartReset(float waitBefore=0f)
    {
        if (reset)
            return;

        // A winning tile doesn't rise. The call clears the flag and restores defColor, and the
        // tile stays down until StartReset is called again.
        if(isWinningTile)
        {
            isWinningTile=false;
            SetColor(defColor, false);
            return;
        }

        // At least one step, so the tint back to defColor still runs.
        waitTime = Mathf.Max(waitBefore, Time.fixedDeltaTime);
        waitTime_start=waitTime;

        startColor=GetComponent<Renderer>().material.color;

        reset = true;
        drop = false;

        resetSpeed = GetRandomInRange(resetSpeedFromTo);
    }

    /// <summary>
    /// Only y is replaced; x and z keep their current values.
    /// </summary>
    public void SetPos(float start, float offset)
    {
        Vector3 pos=transform.position;
        pos.y=start+offset;
        transform.position=pos;
    }

    public void SetPos(float offset)
    {
        SetPos(startPos, offset);
    }

    public void SetColor(Color col, bool discoCheck=false)
    {
        // With discoCheck, an attached DiscoTile keeps control of the color.
        if(discoCheck && GetComponent<DiscoTile>())
            return;

        Renderer rend=GetComponent<Renderer>();
        if(!rend)
            return;

        rend.material.color=col;
    }

    /// <summary>
    /// Clears the winning and random-drop flags and takes dropColor from dropColorTo again.
    /// </summary>
    public void ResetProperties()
    {
        isWinningTile=false;
        randomlyDropped=false;
        dropColor=dropColorTo;
    }

    public bool IsTop()
    {
        return top;
    }

    public bool IsBottom()
    {
        return bottom;
    }

    public bool IsDropping()
    {
        return drop;
    }

    public bool IsResetting()
    {
        return reset;
    }

    public void SetIsWinningTile(bool state)
    {
        isWinningTile=state;
    }

    public bool IsWinningTile()
    {
        return isWinningTile;
    }

    public bool IsRandomlyDropped()
    {
        return randomlyDropped;
    }
}
