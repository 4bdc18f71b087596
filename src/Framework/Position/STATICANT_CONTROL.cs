namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// How the static antenna height is measured.
    /// </summary>
    public enum STATICANT_CONTROL
    {
        SC_STATIC_ANT_METHOD_NOT_SET,
    }
}
