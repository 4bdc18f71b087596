namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A form whose displayed texts test automation can check for translation.
    /// </summary>
    public interface ITestTranslatableForm
    {
    }
}
