namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// An element that test automation can find by id and query for its automation properties.
    /// </summary>
    public interface ITestableElement
    {
    }
}
