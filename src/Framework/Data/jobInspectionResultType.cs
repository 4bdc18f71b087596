/*
 * Inspection outcome as pass or fail, with -1 reserved for unknown.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobInspectionResultType
    {
        jobInspectionResult_UnknownType = -1,
        jobInspectionResult_Pass = 0, //PtMulti1 = 0
        jobInspectionResult_Fail = 1//PtMulti1 = 1
    }
}
