/*
 * Coverage map data source that reports a surface extent, returns the points for a sized grid
 * region, and checks a requested grid size against a minimum.
 */
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
    public interface IGCCoverageMapManager
    {
        NLExtents GetABSurfaceExtents();
        List<Framework.Data.IGCPoint> GetPoints(NLExtents coverageExtents, int coverageWidth, int coverageHeight, double coverageSize);
        bool VerifyGridSize(double gridSize, out double minGridSize);
    }
}
