namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A dialog that test automation can drive.
    /// </summary>
    public interface ITestDialog
    {
    }
}
