namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A user interface language as test automation sees it.
    /// </summary>
    public interface ITestLanguage
    {
        string DisplayName { get; }
    }
}
