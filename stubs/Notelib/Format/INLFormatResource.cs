// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System.Globalization;
using Brimeto.Notelib.Units;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Texts that NLFormat needs from the application: unit suffixes, yes/no and the
    /// distance units that may be typed after a number.
    /// </summary>
    public interface INLFormatResource
    {
        NLSmartString GetDistanceSuffix(CultureInfo formattingCulture, SurveyUnits unit, UnitRoots unitRoot);
        NLSmartString GetAngleSuffix(CultureInfo formattingCulture, AngleUnits unit);
        NLSmartString GetPressureSuffix(CultureInfo formattingCulture, PressureUnits unit);
        NLSmartString GetTemperatureSuffix(CultureInfo formattingCulture, TemperatureUnits unit);
        NLSmartString GetPerimeterSuffix(CultureInfo formattingCulture, PerimeterUnits unit);
        NLSmartString GetVolumeSuffix(CultureInfo formattingCulture, VolumeUnits unit);
        NLSmartString GetCompassSuffix(CultureInfo formattingCulture, CompassUnits unit);
        NLSmartString GetTimeSuffix(CultureInfo formattingCulture, TimeUnits unit);
        NLSmartString GetBooleanText(CultureInfo formattingCulture, bool value);

        /// <summary>Converts a distance typed with the unit text <paramref name="units"/> to meters.</summary>
        /// <returns>false when the unit text is not known.</returns>
        bool ConvertUserDistance(double userDistance, string units, out double metricDistance);
    }
}
