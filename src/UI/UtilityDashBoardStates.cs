namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Values are fixed explicitly, so a stored or compared number keeps its meaning if members are
    /// reordered.
    /// </summary>
    public enum UtilityDashBoardStates
    {
        /// <summary>
        /// Green color with tick inside
        /// </summary>
        good = 0,
        /// <summary>
        /// Flashing amber exclamation.
        /// </summary>
        warn = 1,
        /// <summary>
        /// Flashing red exclamation.
        /// </summary>
        bad = 2,
        /// <summary>
        /// No icon - text displayed in normal grey
        /// </summary>
        neutral = 3
    }
}
