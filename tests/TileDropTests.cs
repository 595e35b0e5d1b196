/*
 * Checks a tile's height, tint and collider through touches, scripted drops, resets and
 * winning-tile holds. Each test calls Start before stepping frames, and the timings below read as
 * 50 steps to one second.
 */
using UnityEngine;
using Xunit;
using static Host;

public class TileDropTests
{
    // White, a hold of 1 s, 1 deep; it sinks at 2 to 3 a second and rises at 1 to 2.
    static TileDrop Tile()
    {
        TileDrop tile=Make<TileDrop>();
        tile.holdTime = 1f;
        tile.dropDepth = 1f;
        tile.waitBeforeAutoReset = 1f;
        Start(tile);
        return tile;
    }

    static float Y(TileDrop tile)
    {
        return tile.transform.position.y;
    }

    [Fact]
    public void TouchHoldsTintingSinksWithCollidersOffThenRisesBack()
    {
        TileDrop tile=Tile();
        Collider collider=tile.GetComponent<Collider>();
        Send(tile, "OnTriggerEnter", Player());
        // 25 steps are half the 1 s hold, so the tint is halfway toward zero green, and the
        // collider stays on until the hold ends.
        Step(tile, 25);
        Assert.Equal(0.5f, ColorOf(tile).g, 0.03);
        Assert.True(collider.enabled);

        Step(tile, 30);
        Assert.InRange(Y(tile), -0.99f, -0.01f);
        Assert.False(collider.enabled);

        // At 2 or more a second the 1 deep sink takes at most 0.5 s, so the tile is at the bottom
        // and its 1 s auto-reset wait has begun.
        Step(tile, 30);
        Assert.Equal(-1f, Y(tile));
        Assert.True(tile.IsBottom() && tile.IsResetting());

        // 150 steps give 3 s, enough for the 1 s wait plus a rise of at most 1 s.
        Step(tile, 150);
        Assert.Equal(0f, Y(tile));
        Assert.Equal(1f, ColorOf(tile).g, 0.001);
        Assert.True(tile.IsTop() && collider.enabled && !tile.IsResetting());
    }

    [Fact]
    public void WinningTileStaysDownUntilTheNextStartResetAndResetPropertiesClears()
    {
        TileDrop tile=Tile();
        tile.StartDrop(true, 0.5f);
        tile.SetIsWinningTile(true);
        Assert.True(tile.IsRandomlyDropped() && tile.IsDropping());

        Step(tile, 300);
        Assert.Equal(-1f, Y(tile));
        Assert.Equal(1f, ColorOf(tile).g, 0.001);
        Assert.False(tile.IsWinningTile() || tile.IsResetting());

        tile.StartReset();
        Step(tile, 100);
        Assert.Equal(0f, Y(tile));

        tile.SetIsWinningTile(true);
        tile.dropColorTo = new Color(0f, 0f, 1f);
        // Both flags must be cleared, while the new blue target survives: 51 steps run just past
        // the next drop's 1 s wait, so the tint is fully blue.
        tile.ResetProperties();
        Assert.False(tile.IsWinningTile() || tile.IsRandomlyDropped());
        tile.StartDrop(false, 1f);
        Step(tile, 51);
        Assert.Equal(1f, ColorOf(tile).b, 0.001);
        Assert.Equal(0f, ColorOf(tile).r, 0.001);
    }

    [Fact]
    public void TouchesAreIgnoredWhileItMoves()
    {
        TileDrop tile=Tile();
        Send(tile, "OnTriggerEnter", Player());
        Step(tile, 40);
        // The hold is still running here; if this touch restarted it, the tile would still be at 0
        // after 15 more steps.
        Send(tile, "OnTriggerEnter", Player());
        Step(tile, 15);
        Assert.True(Y(tile) < 0f);
    }

    [Fact]
    public void DropToFixedHeightSinksToFixedDropHeight()
    {
        TileDrop tile=Make<TileDrop>();
        tile.transform.position = new Vector3(0f, 3f, 0f);
        tile.dropToFixedHeight = true;
        tile.fixedDropHeight = 1f;
        Start(tile);
        tile.StartDrop(false, 0f);
        Step(tile, 60);
        Assert.Equal(1f, Y(tile));
    }

    [Fact]
    public void StartResetDuringAResetDoesNotRestartIt()
    {
        TileDrop tile=Tile();
        tile.resetSelf = false;
        tile.StartDrop(false, 0f);
        Step(tile, 30);
        tile.StartReset(1f);
        Step(tile, 40);
        // This comes 40 steps into the first 1 s wait; 15 more steps pass 1 s only if that wait
        // was not restarted, so the tile has begun to rise.
        tile.StartReset(1f);
        Step(tile, 15);
        Assert.True(Y(tile) > -1f);
    }

    [Fact]
    public void ZeroWaitsStillTintAndSwitchCollidersOff()
    {
        TileDrop tile=Tile();
        tile.resetSelf = false;
        tile.StartDrop(false, 0f);
        Step(tile, 1);
        Assert.Equal(0f, ColorOf(tile).g, 0.001);
        Assert.False(tile.GetComponent<Collider>().enabled);

        Step(tile, 30);
        tile.StartReset();
        Step(tile, 100);
        Assert.Equal(0f, Y(tile));
        Assert.Equal(1f, ColorOf(tile).g, 0.001);
    }
}
