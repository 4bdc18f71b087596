namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A reference to an element found by test automation.
    /// </summary>
    public interface ITestElementReference
    {
    }
}
