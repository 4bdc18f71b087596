// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
namespace Brimeto.Notelib
{
    /// <summary>The kinds of angle that NLFormat formats and parses.</summary>
    public enum AngleTypes
    {
        /// <summary>Horizontal angle, 0 to one full circle.</summary>
        HA,
        /// <summary>Vertical (zenith) angle, 0 to one full circle.</summary>
        VA,
        /// <summary>Small angle shown with more decimals, signed.</summary>
        SmallAngle,
        /// <summary>Plain angle, not reduced to a circle.</summary>
        DMSPlain,
        /// <summary>Angle with a leading + or - sign.</summary>
        DMSSigned,
        /// <summary>Decimal degrees, signed (latitude, longitude).</summary>
        DdS
    }
}
