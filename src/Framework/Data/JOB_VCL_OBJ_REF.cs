namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// A reference to a design object of the job database, used here only as the value type of a
    /// shape attribute key or as a parameter of a record interface. No field is read in this
    /// library, so it declares none; the host supplies the data.
    /// </summary>
    public struct JOB_VCL_OBJ_REF
    {
    }
}
