/*
 * Keeps a per-DeerAI steering pause counter in a weak table, so entries go away once their DeerAI
 * is collected.
 */
using System.Runtime.CompilerServices;

namespace ControllableDeer;

public class CWTs
{
    public class DeerAIData
    {
        public int controlPaused;
    }

    public static readonly ConditionalWeakTable<DeerAI, DeerAIData> deerAICWT = new();
    public static DeerAIData GetOrCreate(DeerAI self)
    {
        return self is null ? null : deerAICWT.GetOrCreateValue(self);
    }
}
