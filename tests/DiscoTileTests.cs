/*
 * Checks DiscoTile's walk along a red-to-blue gradient with and without loop, and that it holds
 * its color while its TileDrop is down or rising.
 */
using UnityEngine;
using Xunit;
using static Host;

public class DiscoTileTests
{
    // Red to blue; each step moves 0.02 along the gradient.
    static DiscoTile Disco(DiscoTile disco, bool loop)
    {
        disco.loop = loop;
        disco.changeSpeed = 10f;
        disco.colorGradient = new Gradient();
        disco.colorGradient.colorKeys = new[] { new GradientColorKey(Color.red, 0f), new GradientColorKey(new Color(0f, 0f, 1f), 1f) };
        Start(disco);
        return disco;
    }

    [Fact]
    public void FollowsTheGradientTurningBackWithLoopAndWrappingWithout()
    {
        DiscoTile looped=Disco(Make<DiscoTile>(), true);
        DiscoTile wrapped=Disco(Make<DiscoTile>(), false);
        Step(looped, 26);
        Assert.Equal(0.5f, ColorOf(looped).b, 0.03);

        Step(looped, 34);
        Step(wrapped, 60);
        // After 60 steps both are past the gradient's end: the looped one has turned back to about
        // 0.85 blue, the other started again near 0.15.
        Assert.Equal(0.85f, ColorOf(looped).b, 0.03);
        Assert.Equal(0.15f, ColorOf(wrapped).b, 0.03);
    }

    [Fact]
    public void PausesWhileItsTileDropIsAtTheBottomOrResetting()
    {
        TileDrop tile=Make<TileDrop>();
        tile.resetSelf = false;
        tile.dropDepth = 1f;
        DiscoTile disco=Disco(tile.gameObject.AddComponent<DiscoTile>(), true);
        tile.StartDrop(false, 0f);
        Step(tile, 30);
        Assert.True(tile.IsBottom());

        Color down=ColorOf(disco);
        Step(tile, 10);
        // Equal compares all four channels, so any change during 10 steps at the bottom fails.
        Assert.Equal(down, ColorOf(disco));

        // The reset tints it back to its default color in its first step, then it holds.
        tile.StartReset();
        // The single step after StartReset is when the tint lands; rising is the color that must
        // hold from then on.
        Step(tile, 1);
        Color rising=ColorOf(disco);
        Step(tile, 3);
        Assert.True(tile.IsResetting());
        Assert.Equal(rising, ColorOf(disco));

        Step(tile, 60);
        Assert.NotEqual(down, ColorOf(disco));
    }
}
