namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// How the rover is carried during a measurement.
    /// </summary>
    public enum ManualMode
    {
        Walking,
    }
}
