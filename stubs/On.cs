// Stand-in for the hooks that MonoMod's hook generator makes for the game: only DeerAI.Update.
// The newest hook runs around the one added before it, down to the original update.
using System;

namespace On
{
    public static class DeerAI
    {
        public delegate void orig_Update(global::DeerAI self);
        public delegate void hook_Update(orig_Update orig, global::DeerAI self);

        public static event hook_Update Update;

        internal static void Run(global::DeerAI self, orig_Update orig)
        {
            foreach (hook_Update hook in Update?.GetInvocationList() ?? new Delegate[0])
            {
                var next = orig;
                orig = s => hook(next, s);
            }
            orig(self);
        }
    }
}
