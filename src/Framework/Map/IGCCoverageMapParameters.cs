/*
 * Defines the kinds of coverage map and the read-only settings that describe one.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
    /// <summary>
    /// Members take the implicit values 0 to 5, so reordering them changes the stored values.
    /// </summary>
    public enum eCoverageType	// must map to the ascii values.
    {
        CoverageNone,
        CoverageGradeCutFill,
        CoverageElevation,
        CoverageThicknessCutFill,
        CoverageOverUnderBreak,
        CoverageSurfaceCutFill
    }

    /// <summary>
    /// Read-only description of a coverage map, accepted by SetCoverageMap.
    /// </summary>
    public interface IGCCoverageMapParameters
    {
        NLExtents Extents { get; }
        double Size { get; }
        int Width { get; }
        int Height { get; }
        double HighElevation { get; }
        double LowElevation { get; }
        eCoverageType CoverageType { get; }
    };
}
