namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This enumeration defines the PlatformAgnostic Slope Method.
    /// </summary>
    public enum SlopeMethod
    {
        /// <summary>
        /// Values are set explicitly; keep them fixed when adding members, since code may store or
        /// compare the numbers.
        /// </summary>
        SlopePercentage = 0,
        RiseToRun = 1,
        RunToRise = 2,
        /// <summary>
        /// Angle-based entry kept for steep side slopes.
        /// </summary>
        DegsOrGons = 3, //SCS800 Compatibility for Extreme Slopes on the side of the road.
        VertDist = 4,
        Surface = 5,
        Elevation = 6,
        /// <summary>
        /// The 2D form of elevation entry, matching the allow2D option of CreateEnterSlopeControl.
        /// </summary>
        Elev2D = 7
    }

}
