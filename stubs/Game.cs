// Stand-in for the game: only the classes and fields that src/hooks.cs and src/cwts.cs use. The
// deer's own update does only what the plugin relies on: it refreshes lastPlayerInAntlers.
using System.Collections.Generic;
using UnityEngine;

public class DeerAI
{
    public Deer deer;
    public StuckTracker stuckTracker;
    public bool lastPlayerInAntlers;
    public WorldCoordinate inRoomDestination;
    public int deerPileCounter, kneelCounter, minorWanderTimer, layDownAndRestCounter, restingCounter;
    public Vector2? sporePos;
    public PuffBall goToPuffBall;

    public void Update() => On.DeerAI.Run(this, self => self.lastPlayerInAntlers = self.deer?.playersInAntlers?.Count > 0);
}

public class Deer
{
    public List<PlayerInAntlers> playersInAntlers = new();
    public BodyChunk mainBodyChunk = new();
    public WorldCoordinate coord;
    public int hesistCounter;
    public float resting;

    public class PlayerInAntlers
    {
        public Player player;
    }
}

public class Player
{
    public InputPackage[] input;
    public bool isNPC;

    public struct InputPackage
    {
        public int x, y;
    }
}

public class BodyChunk
{
    public Vector2 vel;
}

public struct WorldCoordinate
{
    public int x, y;
}

public class StuckTracker
{
    public bool satisfiedWithThisPosition;
}

public class PuffBall
{
}
