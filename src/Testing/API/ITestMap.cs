namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// A map that test automation can tap at a map location.
    /// </summary>
    public interface ITestMap
    {
        /// <summary>
        /// Taps the map at (x, y, z); returns whether the tap was handled.
        /// </summary>
        bool Tap(MouseTapType tapType, double x, double y, double z);
    }
}
