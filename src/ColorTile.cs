/*
 * Tints the renderer from its starting color toward `color` when a non-tile collider touches its
 * trigger, then pauses and fades back. Activate arms the change, and Update drives it each frame.
 * A shared wait_counter delays the start. time_change advances the tint until it reaches
 * changeTime; at that point the tint is disarmed, wait_counter is set to waitReset and time_reset
 * to 0. time_reset then advances the fade until it equals resetTime.
 */
using UnityEngine;

using ModTool.Interface;

public class ColorTile : ModBehaviour
{
    public Color color;
    private Color defColor;

    [Tooltip("Time to wait [sec] after being triggered before starting to change color")]
    public float waitTime = 0.5f;
    [Tooltip("Time to wait [sec] before resetting to default color")]
    public float waitReset = 0.5f;
    [Tooltip("Time it takes [sec] to completely change the color")]
    public float changeTime = 2f;
    [Tooltip("Time it takes [sec] to reset the color")]
    public float resetTime = 1f;

    bool activated = false;
    float wait_counter=0;
    float time_change=0;
    float time_reset=0;

    // Use this for initialization
    void Start()
    {
        // Captured once, so both lerps blend against the same base color.
        defColor = GetComponent<Renderer>().material.color;
        // Starting time_reset at resetTime marks the tile as fully reset, so Update does no fading
        // before the first trigger.
        time_reset = resetTime;
    }

    // Update is called once per frame
    void Update()
    {
        float frame_passed=Time.deltaTime;
        // Counts down the delay; the step that would cross zero sets it to exactly 0 instead and
        // falls through to the color logic on that frame.
        if(wait_counter-frame_passed>0f)
            wait_counter -= frame_passed;
        else
        {
            if (wait_counter != 0f)
                wait_counter = 0f;

            if (activated)
            {
                // Clamping to exactly changeTime lets the equality check below end the tint.
                if (time_change + frame_passed < changeTime)
                    time_change += frame_passed;
                else if (time_change != changeTime)
                    time_change = changeTime;

                SetColor(Color.Lerp(defColor, color, time_change / changeTime));

                if (time_change == changeTime)
                {
                    activated = false;
                    wait_counter = waitReset;
                    time_reset = 0f;
                }
            }
            else if (time_reset != resetTime)
            {
                if (time_reset + frame_passed < resetTime)
                    time_reset += frame_passed;
                else if (time_reset != resetTime)
                    time_reset = resetTime;

                SetColor(Color.Lerp(color, defColor, time_reset / resetTime));
            }
        }
    }

    void SetColor(Color color)
    {
        GetComponent<Renderer>().material.color=color;
    }

    void Activate(Collider other)
    {
        // Colliders carrying a ColorTile or TileDrop never activate it, and a repeat while already
        // tinting is ignored.
        if (other.GetComponent<ColorTile>() || other.GetComponent<TileDrop>())
            return;

        if (activated)
            return;

        activated = true;

        // Touched mid-fade, it resumes tinting from the current color with no wait. Example:
        // resetTime 1, time_reset 0.25 and changeTime 2 give perc 0.25 and time_change 1.5, the
        // same 75% tint.
        if (time_reset < resetTime)
        {
            float perc=time_reset/resetTime;

            time_change = (1f - perc) * changeTime;
            wait_counter = 0f;
        }
        else
        {
            time_change = 0f;
            wait_counter = waitTime;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!isActiveAndEnabled)
            return;

        Activate(other);
    }
    
    private void OnTriggerStay(Collider other)
    {
        if (!isActiveAndEnabled)
            return;

        Activate(other);
    }
}
