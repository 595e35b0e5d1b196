/*
 * Checks ColorTile's timed fade to blue and back, that tile colliders are ignored, and that a
 * touch mid-reset resumes at once; Tile sends Awake and Start first.
 */
using UnityEngine;
using Xunit;
using static Host;

public class ColorTileTests
{
    static ColorTile Tile()
    {
        ColorTile tile=Make<ColorTile>();
        tile.color = new Color(0f, 0f, 1f);
        Start(tile);
        return tile;
    }

    [Fact]
    public void TouchWaitsFadesToColorWaitsAndFadesBack()
    {
        ColorTile tile=Tile();
        Send(tile, "OnTriggerEnter", Player());

        // waitTime 0.5, changeTime 2, waitReset 0.5, resetTime 1; the red channel goes 1 -> 0 -> 1.
        foreach (float[] at in new[] { new[] { 25f, 1f }, new[] { 50f, 0.5f }, new[] { 50f, 0f }, new[] { 20f, 0f }, new[] { 30f, 0.5f }, new[] { 25f, 1f } })
        {
            // Frames add up to 0.5, 1.5, 2.5, 2.9, 3.5 and 4 s: halfway through the 2 s change and
            // through the 1 s reset, red reads 0.5.
            Step(tile, (int)at[0]);
            Assert.Equal(at[1], ColorOf(tile).r, 0.03);
        }
    }

    [Fact]
    public void IgnoresColorTileAndTileDropColliders()
    {
        ColorTile tile=Tile();
        Send(tile, "OnTriggerEnter", Make<ColorTile>().GetComponent<Collider>());
        Send(tile, "OnTriggerEnter", Make<TileDrop>().GetComponent<Collider>());
        Step(tile, 100);
        Assert.Equal(1f, ColorOf(tile).r, 0.001);
    }

    [Fact]
    public void TouchedMidResetResumesFromTheBlendWithoutWaiting()
    {
        ColorTile tile=Tile();
        Send(tile, "OnTriggerEnter", Player());
        Step(tile, 175);
        Send(tile, "OnTriggerEnter", Player());
        Step(tile, 1);
        // Frame 175 is 3.5 s, mid-reset at red 0.5, and the new touch starts from there at once.
        Assert.Equal(0.5f, ColorOf(tile).r, 0.03);
        Step(tile, 25);
        Assert.Equal(0.25f, ColorOf(tile).r, 0.03);
    }
}
