namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A menu item that test automation can find.
    /// </summary>
    public interface ITestMenuItem
    {
    }
}
