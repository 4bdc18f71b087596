/*
 * Holds public string constants for issue report severities and states. Being public consts, their
 * text is compiled into every assembly that uses them, so a changed value needs those assemblies
 * rebuilt.
 */
namespace Brimeto.TELMELIX.Data.JobData.IssueReports
{
    public static class SeverityStrings
    {
        public const string Low = "LOW";
        public const string Medium = "MEDIUM";
        public const string High = "HIGH";
    }

    public static class StateStrings
    {
        public const string New = "NEW";
        public const string InProcess = "IN_PROCESS";
        public const string Review = "REVIEW";
        public const string Closed = "CLOSED";
    }
}
