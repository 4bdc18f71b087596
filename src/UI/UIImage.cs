/*
 * Lists image identifiers in four groups: design types (0–5), list states (6–8), then design
 * offsets (9–11).
 */
namespace Brimeto.TELMELIX.UI
{
    public enum UIImage
    {
        DesignType_NoDesign = 0,
        DesignType_SurfaceDesign,
        DesignType_StakeoutDesign,
        DesignType_RoadDesign,
        DesignType_TunnelDesign,
        DesignType_VclDesign,
        List_Collapse,
        List_Expand,
        List_Warning,
        DesignOffset_NoOffset,
        DesignOffset_AboveOffset,
        DesignOffset_BelowOffset
    }
}
