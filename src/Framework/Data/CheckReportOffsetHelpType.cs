/*
 * Names the three offset directions for a check measurement: inward, station and vertical.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum CheckReportOffsetHelpType
    {
        Inward,
        Station,
        Vertical
    }
}
