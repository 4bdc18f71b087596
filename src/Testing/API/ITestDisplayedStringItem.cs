namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// One text shown by a control, as collected for checking.
    /// </summary>
    public interface ITestDisplayedStringItem
    {
    }
}
