// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.

namespace Brimeto.Notelib
{
    /// <summary>
    /// A geodetic position: latitude and longitude (radians) and ellipsoid height.
    /// </summary>
    public class NLGeodeticLocation
    {
        public readonly double Latitude;
        public readonly double Longitude;
        public readonly double Height;

        public NLGeodeticLocation(double latitude, double longitude, double height)
        {
            Latitude = latitude;
            Longitude = longitude;
            Height = height;
        }
    }
}
