namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// The automation properties an element can report as supported.
    /// </summary>
    public enum TestAutomationProperties
    {
    }
}
