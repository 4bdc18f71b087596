/*
 * Tolerance outcomes for a report, numbered implicitly from Unknown at 0.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobReportTolerance
    {
        Unknown,
        In,
        Out,
        Low,
        High,
    }
}
