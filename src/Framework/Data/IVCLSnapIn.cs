namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Common base of the VCL model, point and polyseg interfaces; it adds no members.
    /// </summary>
    public interface IVCLSnapIn
    {
    }
}
