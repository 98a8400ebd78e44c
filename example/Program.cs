// Does the game's part: the loader creates and enables the plugin, and the game updates a deer
// whose antlers hold a player pressing the direction given as `x y`.
using System;
using ControllableDeer;

var plugin = new Plugin();
plugin.OnEnable();
var ai = new DeerAI { deer = new() { coord = new() { x = 10, y = 20 } } };
var input = new Player.InputPackage { x = int.Parse(args[0]), y = int.Parse(args[1]) };
ai.deer.playersInAntlers.Add(new() { player = new() { input = new[] { input } } });
for (int update = 1; update <= 42; update++)
{
    ai.Update();
    Console.WriteLine($"update {update}: destination ({ai.inRoomDestination.x}, {ai.inRoomDestination.y}), vertical speed {ai.deer.mainBodyChunk.vel.y}");
}
plugin.OnDisable();
