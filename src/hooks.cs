/*
 * Wraps the deer AI update so a non-NPC player riding in the antlers can steer the deer. After the
 * original update runs, it picks the first rider with nonzero directional input. It waits out a
 * 40-update pause after a rider newly boards. Then it sets the AI's in-room destination five units
 * in the input direction.
 */
namespace ControllableDeer
{
    class Hooks
    {
        public static void Apply()
        {
            On.DeerAI.Update += DeerAIUpdateHook;
        }
        public static void Unapply()
        {
            On.DeerAI.Update -= DeerAIUpdateHook;
        }

        private static void DeerAIUpdateHook(On.DeerAI.orig_Update orig, DeerAI self)
        {
            // Read before orig runs so it can be compared with the value orig leaves, which
            // reveals the update on which a rider boarded.
            bool lastPlayerInAntlers = self.lastPlayerInAntlers;
            orig(self);

            Player inAntlersPlayer = null;
            if (self.deer?.playersInAntlers?.Count > 0)
            {
                foreach (var playerInAntlers in self.deer.playersInAntlers)
                {
                    if (playerInAntlers.player?.input?.Length > 0 && !playerInAntlers.player.isNPC)
                    {
                        if (playerInAntlers.player.input[0].x != 0 || playerInAntlers.player.input[0].y != 0)
                        {
                            inAntlersPlayer = playerInAntlers.player;
                            break;
                        }
                    }
                }
            }

            if (!self.lastPlayerInAntlers)
            {
                return;
            }

            var data = CWTs.GetOrCreate(self);
            // On that boarding update the pause is set to 40; if the rider leaves mid-pause the
            // counter stays put until the next boarding resets it.
            if (!lastPlayerInAntlers && data != null)
            {
                data.controlPaused = 40;
            }
            // One update is consumed per tick: values 40 down to 1 each return early, so steering
            // starts on the 41st riding update.
            if (data != null && data.controlPaused > 0)
            {
                data.controlPaused--;
                return;
            }

            if (inAntlersPlayer is null)
            {
                return;
            }

            // Holding up also nudges the body upward and tells the stuck tracker to keep trying.
            if (inAntlersPlayer.input[0].y > 0)
            {
                if (self.deer.mainBodyChunk != null)
                {
                    self.deer.mainBodyChunk.vel.y += 1;
                }
                if (self.stuckTracker != null)
                {
                    self.stuckTracker.satisfiedWithThisPosition = false;
                }
            }

            // Example: input x = -1, y = 0 moves the destination five units left of the deer's
            // current coord.
            var targetPos = self.deer.coord;
            targetPos.x += inAntlersPlayer.input[0].x * 5;
            targetPos.y += inAntlersPlayer.input[0].y * 5;

            self.inRoomDestination = targetPos;


            if (inAntlersPlayer.input[0].x != 0 || inAntlersPlayer.input[0].y != 0)
            {
                // These counters and targets are cleared on every steering update, so resting,
                // kneeling, wandering or spore seeking cannot take over.
                self.deerPileCounter = 80;
                self.kneelCounter = 0;
                self.deer.hesistCounter = 0;
                self.minorWanderTimer = 0;
                self.layDownAndRestCounter = 0;
                self.restingCounter = 0;
                self.deer.resting = 0f;
                self.sporePos = null;
                self.goToPuffBall = null;
            }
        }
    }
}
