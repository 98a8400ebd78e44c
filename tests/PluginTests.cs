using System;
using ControllableDeer;
using Xunit;

// The game's part: the loader enables the plugin, the game updates a deer with riders in its antlers.
public class PluginTests : IDisposable
{
    readonly Plugin plugin = new();

    public PluginTests() => plugin.OnEnable();

    public void Dispose() => plugin.OnDisable();

    /// <summary>
    /// A rider has one input frame. Riders with isNPC set are expected not to steer.
    /// </summary>
    static Player Rider(int x, int y, bool isNPC = false) =>
        new() { input = new[] { new Player.InputPackage { x = x, y = y } }, isNPC = isNPC };

    static DeerAI Ridden(params Player[] riders)
    {
        // The tracker starts satisfied so a test can see steering set it to false.
        var ai = new DeerAI { deer = new() { coord = new() { x = 10, y = 20 } }, stuckTracker = new() { satisfiedWithThisPosition = true } };
        foreach (var player in riders)
            ai.deer.playersInAntlers.Add(new() { player = player });
        return ai;
    }

    static DeerAI Updated(DeerAI ai, int times)
    {
        // A count of zero or less runs no updates.
        for (; times > 0; times--)
            ai.Update();
        return ai;
    }

    [Fact]
    public void EnableHooksOnceAndReadsMetadata()
    {
        // Enabling a second time must not double the hooks. The destination still becomes 15, the
        // start x of 10 plus 5 for pressing right.
        plugin.OnEnable();
        Assert.Equal(("examplemaker.controllabledeer", "Controllable Deer", "1.0.0"), (Plugin.GUID, Plugin.Name, Plugin.Version));
        var ai = Updated(Ridden(Rider(1, 0)), 40);
        Assert.Equal(0, ai.inRoomDestination.x);
        Assert.Equal(15, Updated(ai, 1).inRoomDestination.x);
    }

    [Fact]
    public void SteersAfterTheHoldAndClearsWhatPullsAway()
    {
        var ai = Updated(Ridden(Rider(-1, 1)), 40);
        ai.kneelCounter = ai.minorWanderTimer = ai.layDownAndRestCounter = ai.restingCounter = ai.deer.hesistCounter = 7;
        ai.deer.resting = 1f;
        ai.sporePos = new();
        ai.goToPuffBall = new();
        Assert.Equal((0, 0, 0f, true), (ai.inRoomDestination.x, ai.inRoomDestination.y, ai.deer.mainBodyChunk.vel.y, ai.stuckTracker.satisfiedWithThisPosition));
        Updated(ai, 1);
        // Pressing (-1, 1) gives (10 - 5, 20 + 5) and a vertical speed of 1.
        Assert.Equal((5, 25, 1f, false), (ai.inRoomDestination.x, ai.inRoomDestination.y, ai.deer.mainBodyChunk.vel.y, ai.stuckTracker.satisfiedWithThisPosition));
        Assert.Equal((80, 0, 0, 0, 0, 0, 0f), (ai.deerPileCounter, ai.kneelCounter, ai.minorWanderTimer, ai.layDownAndRestCounter, ai.restingCounter, ai.deer.hesistCounter, ai.deer.resting));
        Assert.Null(ai.sporePos);
        Assert.Null(ai.goToPuffBall);
    }

    [Fact]
    public void OnlyTheFirstNonNpcRiderPressingADirectionSteers()
    {
        Assert.Equal(0, Updated(Ridden(Rider(1, 0, true), Rider(0, 0)), 41).inRoomDestination.x);
        // The NPC and the idle rider are passed over, so (-1, 0) steers: 10 - 5 = 5.
        Assert.Equal(5, Updated(Ridden(Rider(1, 0, true), Rider(0, 0), Rider(-1, 0), Rider(1, 0)), 41).inRoomDestination.x);
    }

    [Fact]
    public void EachDeerKeepsItsOwnHold()
    {
        var first = Updated(Ridden(Rider(1, 0)), 40);
        var second = Updated(Ridden(Rider(1, 0)), 1);
        Assert.Equal(15, Updated(first, 1).inRoomDestination.x);
        // The second deer has had 1 + 39 = 40 updates, so it is not steered yet.
        Assert.Equal(0, Updated(second, 39).inRoomDestination.x);
    }

    [Fact]
    public void DisableUnhooks()
    {
        plugin.OnDisable();
        Assert.Equal(0, Updated(Ridden(Rider(1, 0)), 41).inRoomDestination.x);
    }
}
