namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// A record of the job database, used here only as the value type of a shape attribute key and
    /// of a workflow data slot. No field is read in this library, so it declares none; the host
    /// supplies the data.
    /// </summary>
    public struct JOB_OFFSET_INFO
    {
    }
}
