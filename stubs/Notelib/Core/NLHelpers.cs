// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Small system helpers.
    /// </summary>
    public static class NLHelpers
    {
        /// <summary>Milliseconds since the system started, as an unsigned count that wraps around
        /// (so the difference of two readings is right across the wrap).</summary>
        public static uint SafeGetTickCount()
        {
            return unchecked((uint)Environment.TickCount);
        }
    }
}
