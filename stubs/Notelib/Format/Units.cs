// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
namespace Brimeto.Notelib.Units
{
    /// <summary>Length units of a survey (internal values are always meters).</summary>
    public enum SurveyUnits
    {
        Meters = 0,
        InternationalFeet = 1,
        USFeet = 2
    }

    /// <summary>How angles are shown (internal values are always radians).</summary>
    public enum AngleUnits
    {
        /// <summary>Degrees, minutes and seconds.</summary>
        Degrees = 0,
        /// <summary>Decimal degrees.</summary>
        DecimalDegrees = 1,
        /// <summary>Grads (gons), 400 to the circle.</summary>
        Grads = 2
    }

    /// <summary>How azimuths are shown.</summary>
    public enum AzimuthFormats
    {
        /// <summary>A whole-circle azimuth in the angle units.</summary>
        Azimuth = 0,
        /// <summary>A quadrant bearing, e.g. N 45°00'00" E.</summary>
        Bearing = 1,
        /// <summary>A whole-circle azimuth in decimal degrees.</summary>
        DecimalDegrees = 2
    }

    /// <summary>The coordinate system that directions are reckoned in.</summary>
    public enum GridCoordinate
    {
        /// <summary>Ground coordinates: azimuths from north.</summary>
        Ground = 0,
        /// <summary>Grid coordinates: azimuths from north.</summary>
        Grid = 1,
        /// <summary>Grid coordinates whose azimuths are reckoned from south.</summary>
        SouthAzimuthGrid = 2
    }

    /// <summary>How a station (chainage) is written.</summary>
    public enum StationFormats
    {
        /// <summary>A plain number: 1234.500</summary>
        Plain = 0,
        /// <summary>Hundreds: 12+34.500</summary>
        Sta100 = 1,
        /// <summary>Thousands: 1+234.500</summary>
        Sta1000 = 2
    }

    /// <summary>The order of coordinates in lists and files.</summary>
    public enum CoordinateOrders
    {
        EastNorthElevation = 0,
        NorthEastElevation = 1
    }

    /// <summary>The unit in which directions are shown.</summary>
    public enum DirectionsUnits
    {
        Degrees = 0,
        Grads = 1
    }

    public enum PressureUnits
    {
        HectoPascal = 0,
        InchMercury = 1,
        MilliBar = 2,
        MilliMeterMercury = 3,
        PSI = 4
    }

    public enum TemperatureUnits
    {
        Celsius = 0,
        Fahrenheit = 1
    }

    /// <summary>Power of a length unit: m, m², m³.</summary>
    public enum UnitRoots
    {
        Simple = 1,
        Squared = 2,
        Cubed = 3
    }

    public enum PerimeterUnits
    {
        Yards = 0,
        Kilometers = 1
    }

    public enum VolumeUnits
    {
        CubicYards = 0
    }

    /// <summary>The eight points of the compass.</summary>
    public enum CompassUnits
    {
        North = 0,
        Northeast = 1,
        East = 2,
        Southeast = 3,
        South = 4,
        Southwest = 5,
        West = 6,
        Northwest = 7
    }

    public enum TimeUnits
    {
        Seconds = 0,
        Minutes = 1,
        Hours = 2
    }

    public enum DateFormats
    {
        DF_LONG = 0,
        DF_SHORT = 1
    }

    public enum TimeFormats
    {
        TF_LONG = 0,
        TF_SHORT = 1
    }
}
