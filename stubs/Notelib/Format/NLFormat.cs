// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Brimeto.Notelib.Units;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Formats values for display or edit and parses texts back.
    /// Internal values: distances in meters, angles in radians, grades as rise/run ratios,
    /// pressures in hectopascals, temperatures in degrees Celsius, durations in seconds.
    /// The user's units are set with <see cref="ChangeUnits"/>, <see cref="ChangePressureUnit"/> and
    /// <see cref="ChangeTemperatureUnit"/>; texts are written in the current culture.
    /// Display texts of numbers group thousands; edit texts do not. Angles are written alike for both.
    /// </summary>
    public class NLFormat
    {
        #region Constants

        private const double TwoPi = 2.0 * Math.PI;
        private const double DegreesPerRadian = 180.0 / Math.PI;
        private const double GradsPerRadian = 200.0 / Math.PI;

        private const double HectoPascalPerInchMercury = 33.8638866667;
        private const double HectoPascalPerMilliMeterMercury = 1.33322387415;
        private const double HectoPascalPerPSI = 68.9475729318;

        private const int AngleDecimals = 4;
        private const int SmallAngleDecimals = 5;

        private const string DegreeSign = "°";
        private const string MinuteSign = "'";
        private const string SecondSign = "\"";

        #endregion

        #region State

        private AngleUnits m_angleUnit = AngleUnits.Degrees;
        private SurveyUnits m_surveyUnit = SurveyUnits.Meters;
        private AzimuthFormats m_azimuthFormat = AzimuthFormats.Azimuth;
        private GridCoordinate m_gridCoordinate = GridCoordinate.Grid;
        private PressureUnits m_pressureUnit = PressureUnits.HectoPascal;
        private TemperatureUnits m_temperatureUnit = TemperatureUnits.Celsius;
        private readonly int m_distancePrecision = 3;

        #endregion

        #region Creation and state

        protected NLFormat()
        {
        }

        /// <summary>Creates a formatter in meters, degrees (DMS), north azimuths, hPa and °C.</summary>
        public static NLFormat CreateNLFormat()
        {
            return new NLFormat();
        }

        /// <summary>True when a value of type <paramref name="from"/> can be stored in <paramref name="to"/>.</summary>
        public static bool IsAssignable(Type from, Type to)
        {
            if (from == null || to == null)
                return false;
            return to.IsAssignableFrom(from);
        }

        /// <summary>The application's unit texts; without them no suffix is written.</summary>
        public INLFormatResource FormatResources { get; set; }

        /// <summary>Decimals of a distance in the user's units.</summary>
        public int DefaultDistancePrecision
        {
            get { return m_distancePrecision; }
        }

        /// <summary>The unit in which angles are shown.</summary>
        public AngleUnits DefaultAngleDisplayUnit
        {
            get { return m_angleUnit; }
        }

        public void ChangeUnits(AngleUnits eDefaultAngleDisplayUnit, SurveyUnits eDefaultSurveyDisplayUnit, AzimuthFormats eDefaultAzimuthDisplayUnit, GridCoordinate eDefaultGridCoordinate)
        {
            m_angleUnit = eDefaultAngleDisplayUnit;
            m_surveyUnit = eDefaultSurveyDisplayUnit;
            m_azimuthFormat = eDefaultAzimuthDisplayUnit;
            m_gridCoordinate = eDefaultGridCoordinate;
        }

        public void ChangePressureUnit(PressureUnits eDefaultPressureUnit)
        {
            m_pressureUnit = eDefaultPressureUnit;
        }

        public void ChangeTemperatureUnit(TemperatureUnits eDefaultTemperatureUnit)
        {
            m_temperatureUnit = eDefaultTemperatureUnit;
        }

        #endregion

        #region Conversions

        /// <summary>Turns a north azimuth into the azimuth the grid reckons (from south on a south-azimuth grid).</summary>
        public double AdjustForGridDirection(double dAngle)
        {
            if (m_gridCoordinate == GridCoordinate.SouthAzimuthGrid)
                return NLMath.Mod2PI(dAngle + Math.PI);
            return dAngle;
        }

        /// <summary>The inverse of <see cref="AdjustForGridDirection"/>.</summary>
        public double UnadjustForGridDirection(double dAdjustedAngle)
        {
            if (m_gridCoordinate == GridCoordinate.SouthAzimuthGrid)
                return NLMath.Mod2PI(dAdjustedAngle - Math.PI);
            return dAdjustedAngle;
        }

        public double UserUnitsToMeters(double value)
        {
            return NLConvert.ConvertUnits(value, m_surveyUnit, SurveyUnits.Meters);
        }

        public double MetersToUserUnits(double value)
        {
            return NLConvert.ConvertUnits(value, SurveyUnits.Meters, m_surveyUnit);
        }

        /// <summary>Radians to the user's angle unit (degrees or grads, as a decimal number).</summary>
        public double RadToUserAngle(double radians)
        {
            return m_angleUnit == AngleUnits.Grads ? radians * GradsPerRadian : radians * DegreesPerRadian;
        }

        /// <summary>A north azimuth in radians to the user's azimuth (grid direction, whole circle, user angle unit).</summary>
        public double RadToUserAzimuth(double radians)
        {
            double azimuth = NLMath.Mod2PI(AdjustForGridDirection(radians));
            if (m_azimuthFormat == AzimuthFormats.DecimalDegrees)
                return azimuth * DegreesPerRadian;
            return RadToUserAngle(azimuth);
        }

        #endregion

        #region Numbers

        public NLSmartString FormatDouble(double value, int precision, bool forEdit)
        {
            return FormatDouble(value, precision, forEdit, false);
        }

        public NLSmartString FormatDouble(double value, int precision, bool forEdit, bool useInvariantCultureDecimal)
        {
            if (IsMissing(value))
                return NLSmartString.Empty;
            CultureInfo culture = useInvariantCultureDecimal ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return NLSmartString.FromFixedText(Number(value, precision, forEdit, false, culture));
        }

        public bool TextToDouble(string text, out double value)
        {
            return ParseNumber(text, out value);
        }

        #endregion

        #region Distances

        /// <summary>A signed distance: positive values get a leading '+'.</summary>
        public NLSmartString FormatDistance(double meters, bool forEdit, bool appendUnits)
        {
            return Distance(meters, m_distancePrecision, forEdit, appendUnits, true, false);
        }

        public NLSmartString FormatHorizontalDistance(double meters, bool forEdit, bool appendUnits)
        {
            return Distance(meters, m_distancePrecision, forEdit, appendUnits, false, false);
        }

        public NLSmartString FormatHorizontalDistance(double meters, bool forEdit, bool appendUnits, int precision)
        {
            return Distance(meters, precision, forEdit, appendUnits, false, false);
        }

        /// <summary>With <paramref name="bDoubleOrInt"/> a whole number is written without decimals.</summary>
        public NLSmartString FormatHorizontalDistance(double meters, bool forEdit, bool appendUnits, bool bDoubleOrInt)
        {
            return Distance(meters, m_distancePrecision, forEdit, appendUnits, false, bDoubleOrInt);
        }

        /// <summary>A scale bar length: 1000 m and more are written in kilometers.</summary>
        public NLSmartString FormatScaleBarDistance(double meters, bool forEdit, bool appendUnits, bool bDoubleOrInt)
        {
            if (m_surveyUnit == SurveyUnits.Meters && !IsMissing(meters) && Math.Abs(meters) >= 1000.0)
            {
                string text = Number(meters / 1000.0, m_distancePrecision, forEdit, false, CultureInfo.CurrentCulture);
                if (bDoubleOrInt)
                    text = TrimZeroDecimals(text, CultureInfo.CurrentCulture);
                if (appendUnits)
                    text = AppendSuffix(text, Resources(r => r.GetPerimeterSuffix(CultureInfo.CurrentCulture, PerimeterUnits.Kilometers)));
                return NLSmartString.FromFixedText(text);
            }
            return Distance(meters, m_distancePrecision, forEdit, appendUnits, false, bDoubleOrInt);
        }

        public NLSmartString FormatVerticalDistance(double meters, bool forEdit, bool appendUnits)
        {
            return Distance(meters, m_distancePrecision, forEdit, appendUnits, false, false);
        }

        public NLSmartString FormatVerticalDistance(double meters, bool forEdit, bool appendUnits, int precision)
        {
            return Distance(meters, precision, forEdit, appendUnits, false, false);
        }

        /// <summary>
        /// Parses a distance in the user's units, or in the unit written after it (m, ft, usft, in, cm, mm,
        /// as the format resources know them). With <paramref name="bPositiveOnly"/> a negative value is refused.
        /// </summary>
        public bool TextToDistance(string text, bool bPositiveOnly, out double meters)
        {
            meters = NLConstants.MISSING_VALUE;
            double value;
            string unit;
            if (!SplitNumberAndUnit(text, out value, out unit))
                return false;
            if (unit.Length == 0)
            {
                meters = UserUnitsToMeters(value);
            }
            else
            {
                INLFormatResource resources = FormatResources;
                double converted;
                if (resources == null || !resources.ConvertUserDistance(value, unit, out converted))
                    return false;
                meters = converted;
            }
            if (bPositiveOnly && meters < 0.0)
            {
                meters = NLConstants.MISSING_VALUE;
                return false;
            }
            return true;
        }

        /// <summary>An area in square meters, written in square user units.</summary>
        public NLSmartString FormatArea(double squareMeters, bool appendUnits)
        {
            if (IsMissing(squareMeters))
                return NLSmartString.Empty;
            double factor = NLConvert.MetersPerUnit(m_surveyUnit);
            string text = Number(squareMeters / (factor * factor), m_distancePrecision, false, false, CultureInfo.CurrentCulture);
            if (appendUnits)
                text = AppendSuffix(text, Resources(r => r.GetDistanceSuffix(CultureInfo.CurrentCulture, m_surveyUnit, UnitRoots.Squared)));
            return NLSmartString.FromFixedText(text);
        }

        /// <summary>A volume in cubic meters: cubic meters in metric units, cubic yards in feet.</summary>
        public NLSmartString FormatVolume(double cubicMeters, bool appendUnits)
        {
            if (IsMissing(cubicMeters))
                return NLSmartString.Empty;
            string text;
            if (m_surveyUnit == SurveyUnits.Meters)
            {
                text = Number(cubicMeters, m_distancePrecision, false, false, CultureInfo.CurrentCulture);
                if (appendUnits)
                    text = AppendSuffix(text, Resources(r => r.GetDistanceSuffix(CultureInfo.CurrentCulture, SurveyUnits.Meters, UnitRoots.Cubed)));
            }
            else
            {
                double yard = 3.0 * NLConvert.MetersPerUnit(m_surveyUnit);
                text = Number(cubicMeters / (yard * yard * yard), m_distancePrecision, false, false, CultureInfo.CurrentCulture);
                if (appendUnits)
                    text = AppendSuffix(text, Resources(r => r.GetVolumeSuffix(CultureInfo.CurrentCulture, VolumeUnits.CubicYards)));
            }
            return NLSmartString.FromFixedText(text);
        }

        #endregion

        #region Stations

        /// <summary>A station in meters, written in user units as 1+234.567 (Sta1000), 12+34.567 (Sta100) or 1234.567.</summary>
        public NLSmartString FormatPlainStation(double meters, bool forEdit, StationFormats eFormat)
        {
            if (IsMissing(meters))
                return NLSmartString.Empty;
            CultureInfo culture = CultureInfo.CurrentCulture;
            double value = RoundTo(MetersToUserUnits(meters), m_distancePrecision);
            double stationBase = StationBase(eFormat);
            if (stationBase <= 0.0)
                return NLSmartString.FromFixedText(Number(value, m_distancePrecision, true, false, culture));

            string sign = value < 0.0 ? "-" : string.Empty;
            double absolute = Math.Abs(value);
            double whole = Math.Floor(absolute / stationBase);
            double rest = RoundTo(absolute - whole * stationBase, m_distancePrecision);
            if (rest >= stationBase)
            {
                whole += 1.0;
                rest = 0.0;
            }
            int restDigits = eFormat == StationFormats.Sta100 ? 2 : 3;
            string restText = rest.ToString("F" + m_distancePrecision, culture);
            int integerLength = restText.IndexOf(culture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
            if (integerLength < 0)
                integerLength = restText.Length;
            restText = new string('0', Math.Max(0, restDigits - integerLength)) + restText;
            return NLSmartString.FromFixedText(sign + whole.ToString("F0", culture) + "+" + restText);
        }

        /// <summary>Parses a station written in <paramref name="eFormat"/> (or as a plain number) to meters.</summary>
        public bool ParsePlainStation(string text, StationFormats eFormat, out double meters)
        {
            meters = NLConstants.MISSING_VALUE;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            int plus = trimmed.IndexOf('+', 1 < trimmed.Length ? 1 : 0);
            double value;
            if (plus <= 0 || StationBase(eFormat) <= 0.0)
            {
                if (!ParseNumber(trimmed, out value))
                    return false;
            }
            else
            {
                string left = trimmed.Substring(0, plus).Trim();
                string right = trimmed.Substring(plus + 1).Trim();
                bool negative = left.StartsWith("-", StringComparison.Ordinal);
                double whole;
                double rest;
                if (!ParseNumber(negative ? left.Substring(1) : left, out whole) || whole < 0.0 || whole != Math.Floor(whole))
                    return false;
                if (!ParseNumber(right, out rest) || rest < 0.0 || rest >= StationBase(eFormat))
                    return false;
                value = whole * StationBase(eFormat) + rest;
                if (negative)
                    value = -value;
            }
            meters = UserUnitsToMeters(value);
            return true;
        }

        private static double StationBase(StationFormats eFormat)
        {
            switch (eFormat)
            {
                case StationFormats.Sta100:
                    return 100.0;
                case StationFormats.Sta1000:
                    return 1000.0;
                default:
                    return 0.0;
            }
        }

        #endregion

        #region Grades

        /// <summary>
        /// A grade (rise/run) as a percentage. With <paramref name="bFixedPrecision"/> it has exactly
        /// <paramref name="precision"/> decimals, otherwise up to that many.
        /// </summary>
        public NLSmartString FormatGrade(double grade, int precision, bool forEdit, bool appendUnits, bool bFixedPrecision)
        {
            if (IsMissing(grade))
                return NLSmartString.Empty;
            CultureInfo culture = CultureInfo.CurrentCulture;
            string text = Number(grade * 100.0, precision, forEdit, false, culture);
            if (!bFixedPrecision)
                text = TrimTrailingZeros(text, culture);
            if (appendUnits)
                text += culture.NumberFormat.PercentSymbol;
            return NLSmartString.FromFixedText(text);
        }

        /// <summary>Parses a grade written as a percentage ("2.5%", "2.5") or as rise:run ("1:40") to rise/run.</summary>
        public bool IsGrade(string text, out double grade)
        {
            grade = NLConstants.MISSING_VALUE;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            int colon = trimmed.IndexOf(':');
            if (colon >= 0)
            {
                double rise;
                double run;
                if (!ParseNumber(trimmed.Substring(0, colon), out rise) || !ParseNumber(trimmed.Substring(colon + 1), out run) || run == 0.0)
                    return false;
                grade = rise / run;
                return true;
            }
            string percent = CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;
            if (trimmed.EndsWith(percent, StringComparison.Ordinal))
                trimmed = trimmed.Substring(0, trimmed.Length - percent.Length);
            double value;
            if (!ParseNumber(trimmed, out value))
                return false;
            grade = value / 100.0;
            return true;
        }

        /// <summary>A grade as rise:run ("1:50.00") or, with <paramref name="bRunToRise"/>, as run:rise ("50.00:1").</summary>
        public NLSmartString FormatRunRise(double grade, int precision, bool bRunToRise)
        {
            if (IsMissing(grade))
                return NLSmartString.Empty;
            CultureInfo culture = CultureInfo.CurrentCulture;
            string sign = grade < 0.0 ? "-" : string.Empty;
            string text;
            if (grade == 0.0)
            {
                text = bRunToRise ? "1:0" : "0:1";
            }
            else
            {
                string run = (1.0 / Math.Abs(grade)).ToString("F" + precision, culture);
                text = bRunToRise ? run + ":1" : "1:" + run;
            }
            return NLSmartString.FromFixedText(sign + text);
        }

        #endregion

        #region Angles

        public NLSmartString FormatHA(double radians, bool forEdit)
        {
            return FormatAngle(radians, forEdit, AngleTypes.HA);
        }

        public NLSmartString FormatVA(double radians, bool forEdit)
        {
            return FormatAngle(radians, forEdit, AngleTypes.VA);
        }

        public NLSmartString FormatAngle(double radians, bool forEdit, AngleTypes eType)
        {
            return FormatAngle(radians, forEdit, eType, -1);
        }

        /// <summary>
        /// An angle in the user's unit. HA and VA are reduced to one circle; SmallAngle has more decimals;
        /// DMSSigned writes the sign of positive values too; DdS is always in degrees.
        /// <paramref name="precision"/> is the number of decimals of the seconds (DMS) or of the value
        /// (decimal degrees, grads); a negative precision takes the default of the type.
        /// </summary>
        public NLSmartString FormatAngle(double radians, bool forEdit, AngleTypes eType, int precision)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            bool small = eType == AngleTypes.SmallAngle;
            switch (eType)
            {
                case AngleTypes.HA:
                case AngleTypes.VA:
                    return NLSmartString.FromFixedText(Angle(NLMath.Mod2PI(radians), m_angleUnit, precision, small, true, false));
                case AngleTypes.DdS:
                    return NLSmartString.FromFixedText(Angle(radians, AngleUnits.Degrees, precision, small, false, false));
                case AngleTypes.DMSSigned:
                    return NLSmartString.FromFixedText(Angle(radians, m_angleUnit, precision, small, false, true));
                default:
                    return NLSmartString.FromFixedText(Angle(radians, m_angleUnit, precision, small, false, false));
            }
        }

        /// <summary>A signed angle of any size as a decimal number in the user's angle unit.</summary>
        public NLSmartString FormatSignedLargePlainAngle(double radians, bool forEdit, bool appendUnits)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            AngleUnits unit = m_angleUnit == AngleUnits.Grads ? AngleUnits.Grads : AngleUnits.DecimalDegrees;
            string text = DecimalAngle(radians, unit, AngleDecimals, true, appendUnits, false);
            return NLSmartString.FromFixedText(text);
        }

        /// <summary>Parses an angle of the given type to radians (see <see cref="FormatAngle(double,bool,AngleTypes,int)"/>).</summary>
        public bool TextToAngle(string text, AngleTypes eType, out double radians)
        {
            AngleUnits unit = eType == AngleTypes.DdS ? AngleUnits.Degrees : m_angleUnit;
            if (!ParseAngle(text, unit, out radians))
                return false;
            if (eType == AngleTypes.HA || eType == AngleTypes.VA)
                radians = NLMath.Mod2PI(radians);
            return true;
        }

        #endregion

        #region Azimuths and bearings

        /// <summary>An azimuth (already adjusted for the grid direction) in the user's azimuth format.</summary>
        public NLSmartString FormatAzimuth(double radians, bool forEdit)
        {
            return Azimuth(radians, -1);
        }

        /// <summary>An azimuth for traverse reports: as <see cref="FormatAzimuth"/>, with one more decimal.</summary>
        public NLSmartString FormatTraverseAzimuth(double radians, bool forEdit)
        {
            return Azimuth(radians, m_angleUnit == AngleUnits.Degrees && m_azimuthFormat != AzimuthFormats.DecimalDegrees ? 1 : AngleDecimals + 1);
        }

        /// <summary>A quadrant bearing such as N45°00'00"E.</summary>
        public NLSmartString FormatBearing(double radians, bool forEdit)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            return NLSmartString.FromFixedText(Bearing(radians, -1));
        }

        public NLSmartString FormatDecimalAzimuth(double radians, bool forEdit)
        {
            return FormatDecimalAzimuth(radians, forEdit, AngleDecimals);
        }

        /// <summary>A whole-circle azimuth as a decimal number (grads in grads, otherwise degrees).</summary>
        public NLSmartString FormatDecimalAzimuth(double radians, bool forEdit, int precision)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            AngleUnits unit = m_angleUnit == AngleUnits.Grads ? AngleUnits.Grads : AngleUnits.DecimalDegrees;
            return NLSmartString.FromFixedText(DecimalAngle(NLMath.Mod2PI(radians), unit, precision, false, true, true));
        }

        /// <summary>
        /// Parses a quadrant bearing ("N45°30'E", "S 12.5 W") or a whole-circle azimuth in <paramref name="unit"/>
        /// to a whole-circle azimuth in radians.
        /// </summary>
        public bool TextToBearingOrAzimuth(string text, AngleUnits unit, out double radians)
        {
            radians = NLConstants.MISSING_VALUE;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            string north = CompassText(CompassUnits.North, "N");
            string south = CompassText(CompassUnits.South, "S");
            string east = CompassText(CompassUnits.East, "E");
            string west = CompassText(CompassUnits.West, "W");
            bool startsNorth = StartsWithLetter(trimmed, north);
            bool startsSouth = !startsNorth && StartsWithLetter(trimmed, south);
            if (startsNorth || startsSouth)
            {
                string body = trimmed.Substring((startsNorth ? north : south).Length);
                bool endsEast = EndsWithLetter(body, east);
                bool endsWest = !endsEast && EndsWithLetter(body, west);
                if (!endsEast && !endsWest)
                    return false;
                body = body.Substring(0, body.Length - (endsEast ? east : west).Length);
                double angle;
                if (!ParseAngle(body, unit, out angle) || angle < 0.0 || angle > Math.PI / 2.0 + 1e-12)
                    return false;
                if (startsNorth)
                    radians = endsEast ? angle : TwoPi - angle;
                else
                    radians = endsEast ? Math.PI - angle : Math.PI + angle;
                radians = NLMath.Mod2PI(radians);
                return true;
            }
            double azimuth;
            if (!ParseAngle(trimmed, unit, out azimuth))
                return false;
            radians = NLMath.Mod2PI(azimuth);
            return true;
        }

        private NLSmartString Azimuth(double radians, int precision)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            switch (m_azimuthFormat)
            {
                case AzimuthFormats.Bearing:
                    return NLSmartString.FromFixedText(Bearing(radians, precision));
                case AzimuthFormats.DecimalDegrees:
                    return NLSmartString.FromFixedText(Angle(NLMath.Mod2PI(radians), AngleUnits.DecimalDegrees, precision, false, true, false));
                default:
                    return NLSmartString.FromFixedText(Angle(NLMath.Mod2PI(radians), m_angleUnit, precision, false, true, false));
            }
        }

        private string Bearing(double radians, int precision)
        {
            double azimuth = NLMath.Mod2PI(radians);
            if (TwoPi - azimuth < RoundingStep(m_angleUnit, precision) / 2.0)
                azimuth = 0.0;
            CompassUnits first;
            CompassUnits last;
            double angle;
            if (azimuth <= Math.PI / 2.0)
            {
                first = CompassUnits.North; last = CompassUnits.East; angle = azimuth;
            }
            else if (azimuth <= Math.PI)
            {
                first = CompassUnits.South; last = CompassUnits.East; angle = Math.PI - azimuth;
            }
            else if (azimuth <= 1.5 * Math.PI)
            {
                first = CompassUnits.South; last = CompassUnits.West; angle = azimuth - Math.PI;
            }
            else
            {
                first = CompassUnits.North; last = CompassUnits.West; angle = TwoPi - azimuth;
            }
            string text = Angle(angle, m_angleUnit, precision, false, false, false);
            return CompassText(first, first.ToString().Substring(0, 1)) + text + CompassText(last, last.ToString().Substring(0, 1));
        }

        #endregion

        #region Latitude and longitude

        /// <summary>A latitude in radians as degrees, minutes and seconds with <paramref name="precision"/>
        /// decimals of the seconds and the hemisphere letter after a space: 45°07'23.12345" N.</summary>
        public NLSmartString FormatLatitude(double radians, bool forEdit, int precision)
        {
            return LatLong(radians, precision, CompassUnits.North, CompassUnits.South);
        }

        /// <summary>A longitude, written like <see cref="FormatLatitude"/> with E or W.</summary>
        public NLSmartString FormatLongitude(double radians, bool forEdit, int precision)
        {
            return LatLong(radians, precision, CompassUnits.East, CompassUnits.West);
        }

        private NLSmartString LatLong(double radians, int precision, CompassUnits positive, CompassUnits negative)
        {
            if (IsMissing(radians))
                return NLSmartString.Empty;
            CompassUnits hemisphere = radians < 0.0 ? negative : positive;
            string text = Angle(Math.Abs(radians), AngleUnits.Degrees, precision, false, false, false);
            return NLSmartString.FromFixedText(text + " " + CompassText(hemisphere, hemisphere.ToString().Substring(0, 1)));
        }

        #endregion

        #region Pressure, temperature, time

        /// <summary>A pressure in hectopascals, written in the user's pressure unit.</summary>
        public NLSmartString FormatPressure(double hectoPascal, bool forEdit, bool appendUnits)
        {
            if (IsMissing(hectoPascal))
                return NLSmartString.Empty;
            double value = hectoPascal / HectoPascalPer(m_pressureUnit);
            int precision = m_pressureUnit == PressureUnits.InchMercury || m_pressureUnit == PressureUnits.PSI ? 2 : 1;
            string text = Number(value, precision, forEdit, false, CultureInfo.CurrentCulture);
            if (appendUnits)
                text = AppendSuffix(text, Resources(r => r.GetPressureSuffix(CultureInfo.CurrentCulture, m_pressureUnit)));
            return NLSmartString.FromFixedText(text);
        }

        /// <summary>Parses a pressure in the user's unit (its suffix may follow) to hectopascals.</summary>
        public bool TextToPressure(string text, out double hectoPascal)
        {
            hectoPascal = NLConstants.MISSING_VALUE;
            double value;
            if (!TextToUserValue(text, r => r.GetPressureSuffix(CultureInfo.CurrentCulture, m_pressureUnit), out value))
                return false;
            hectoPascal = value * HectoPascalPer(m_pressureUnit);
            return true;
        }

        /// <summary>A temperature in degrees Celsius, written in the user's temperature unit.</summary>
        public NLSmartString FormatTemperature(double celsius, bool forEdit, bool appendUnits)
        {
            if (IsMissing(celsius))
                return NLSmartString.Empty;
            double value = m_temperatureUnit == TemperatureUnits.Fahrenheit ? celsius * 9.0 / 5.0 + 32.0 : celsius;
            string text = Number(value, 1, forEdit, false, CultureInfo.CurrentCulture);
            if (appendUnits)
                text = AppendSuffix(text, Resources(r => r.GetTemperatureSuffix(CultureInfo.CurrentCulture, m_temperatureUnit)));
            return NLSmartString.FromFixedText(text);
        }

        /// <summary>Parses a temperature in the user's unit (its suffix may follow) to degrees Celsius.</summary>
        public bool TextToTemperature(string text, out double celsius)
        {
            celsius = NLConstants.MISSING_VALUE;
            double value;
            if (!TextToUserValue(text, r => r.GetTemperatureSuffix(CultureInfo.CurrentCulture, m_temperatureUnit), out value))
                return false;
            celsius = m_temperatureUnit == TemperatureUnits.Fahrenheit ? (value - 32.0) * 5.0 / 9.0 : value;
            return true;
        }

        /// <summary>
        /// A duration in seconds. For edit: the number of seconds. For display: "1 h 02 min", "2 min 05 s"
        /// or "45 s" with units, "1:02:05" without.
        /// </summary>
        public NLSmartString FormatTimeDuration(double seconds, bool forEdit, bool appendUnits)
        {
            if (IsMissing(seconds))
                return NLSmartString.Empty;
            CultureInfo culture = CultureInfo.CurrentCulture;
            if (forEdit)
                return NLSmartString.FromFixedText(Number(seconds, 0, true, false, culture));
            string sign = seconds < 0.0 ? "-" : string.Empty;
            long total = (long)Math.Round(Math.Abs(seconds), MidpointRounding.AwayFromZero);
            long hours = total / 3600;
            long minutes = (total % 3600) / 60;
            long secs = total % 60;
            if (!appendUnits)
                return NLSmartString.FromFixedText(string.Format(culture, "{0}{1}:{2:00}:{3:00}", sign, hours, minutes, secs));
            string h = SuffixText(Resources(r => r.GetTimeSuffix(culture, TimeUnits.Hours)));
            string min = SuffixText(Resources(r => r.GetTimeSuffix(culture, TimeUnits.Minutes)));
            string s = SuffixText(Resources(r => r.GetTimeSuffix(culture, TimeUnits.Seconds)));
            string text;
            if (hours > 0)
                text = string.Format(culture, "{0} {1} {2:00} {3}", hours, h, minutes, min);
            else if (minutes > 0)
                text = string.Format(culture, "{0} {1} {2:00} {3}", minutes, min, secs, s);
            else
                text = string.Format(culture, "{0} {1}", secs, s);
            return NLSmartString.FromFixedText(sign + text.Trim());
        }

        #endregion

        #region Dates and times

        public NLSmartString FormatDate(DateTime dateTime, DateFormats eFormat)
        {
            return NLSmartString.FromFixedText(dateTime.ToString(DatePattern(eFormat), CultureInfo.CurrentCulture));
        }

        public bool TextToDate(string text, DateFormats eFormat, out DateTime dateTime)
        {
            return ParseDateTime(text, DatePattern(eFormat), out dateTime);
        }

        public NLSmartString FormatTime(DateTime dateTime, TimeFormats eFormat)
        {
            return NLSmartString.FromFixedText(dateTime.ToString(TimePattern(eFormat), CultureInfo.CurrentCulture));
        }

        /// <summary>Parses a time of day; the date part of the result is today.</summary>
        public bool TextToTime(string text, TimeFormats eFormat, out DateTime dateTime)
        {
            return ParseDateTime(text, TimePattern(eFormat), out dateTime);
        }

        private static string DatePattern(DateFormats eFormat)
        {
            return eFormat == DateFormats.DF_LONG ? "D" : "d";
        }

        private static string TimePattern(TimeFormats eFormat)
        {
            return eFormat == TimeFormats.TF_LONG ? "T" : "t";
        }

        private static bool ParseDateTime(string text, string pattern, out DateTime dateTime)
        {
            dateTime = DateTime.MinValue;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            CultureInfo culture = CultureInfo.CurrentCulture;
            if (DateTime.TryParseExact(trimmed, pattern, culture, DateTimeStyles.AllowWhiteSpaces, out dateTime))
                return true;
            return DateTime.TryParse(trimmed, culture, DateTimeStyles.AllowWhiteSpaces, out dateTime);
        }

        #endregion

        #region Helpers: numbers

        private static bool IsMissing(double value)
        {
            return double.IsInfinity(value) || NLConstants.IsMissingValue(value);
        }

        private static double RoundTo(double value, int decimals)
        {
            double rounded = Math.Round(value, Math.Max(0, Math.Min(15, decimals)), MidpointRounding.AwayFromZero);
            return rounded == 0.0 ? 0.0 : rounded;
        }

        /// <summary>Writes a number with fixed decimals; display texts group thousands.</summary>
        private static string Number(double value, int precision, bool forEdit, bool explicitPlus, CultureInfo culture)
        {
            int decimals = Math.Max(0, Math.Min(15, precision));
            double rounded = RoundTo(value, decimals);
            string text = rounded.ToString((forEdit ? "F" : "N") + decimals, culture);
            if (explicitPlus && rounded > 0.0)
                text = culture.NumberFormat.PositiveSign + text;
            return text;
        }

        private static string TrimTrailingZeros(string text, CultureInfo culture)
        {
            string separator = culture.NumberFormat.NumberDecimalSeparator;
            int index = text.LastIndexOf(separator, StringComparison.Ordinal);
            if (index < 0)
                return text;
            string trimmed = text.TrimEnd('0');
            if (trimmed.EndsWith(separator, StringComparison.Ordinal))
                trimmed = trimmed.Substring(0, trimmed.Length - separator.Length);
            return trimmed;
        }

        private static string TrimZeroDecimals(string text, CultureInfo culture)
        {
            string separator = culture.NumberFormat.NumberDecimalSeparator;
            int index = text.LastIndexOf(separator, StringComparison.Ordinal);
            if (index < 0)
                return text;
            for (int i = index + separator.Length; i < text.Length; i++)
            {
                if (text[i] != '0')
                    return text;
            }
            return text.Substring(0, index);
        }

        /// <summary>Parses a number in the current culture (thousands separators allowed), or in the invariant culture.</summary>
        private static bool ParseNumber(string text, out double value)
        {
            value = NLConstants.MISSING_VALUE;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            if (trimmed.Length == 0)
                return false;
            const NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
            double result;
            if (double.TryParse(trimmed, styles, CultureInfo.CurrentCulture, out result)
                || double.TryParse(trimmed, styles, CultureInfo.InvariantCulture, out result))
            {
                if (double.IsNaN(result) || double.IsInfinity(result))
                    return false;
                value = result;
                return true;
            }
            return false;
        }

        /// <summary>Splits "12.5 ft" into 12.5 and "ft". The number may have a sign, digits, separators and an exponent.</summary>
        private static bool SplitNumberAndUnit(string text, out double value, out string unit)
        {
            value = NLConstants.MISSING_VALUE;
            unit = string.Empty;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            NumberFormatInfo info = CultureInfo.CurrentCulture.NumberFormat;
            int end = 0;
            if (end < trimmed.Length && (trimmed[end] == '+' || trimmed[end] == '-'))
                end++;
            bool digits = false;
            while (end < trimmed.Length)
            {
                char c = trimmed[end];
                if (char.IsDigit(c))
                {
                    digits = true;
                    end++;
                }
                else if (c == '.' || c == ',' || info.NumberDecimalSeparator.IndexOf(c) >= 0 || info.NumberGroupSeparator.IndexOf(c) >= 0)
                {
                    end++;
                }
                else if ((c == 'e' || c == 'E') && digits && end + 1 < trimmed.Length
                         && (char.IsDigit(trimmed[end + 1]) || ((trimmed[end + 1] == '+' || trimmed[end + 1] == '-') && end + 2 < trimmed.Length && char.IsDigit(trimmed[end + 2]))))
                {
                    end += trimmed[end + 1] == '+' || trimmed[end + 1] == '-' ? 2 : 1;
                }
                else
                {
                    break;
                }
            }
            if (!digits || !ParseNumber(trimmed.Substring(0, end), out value))
                return false;
            unit = trimmed.Substring(end).Trim();
            return true;
        }

        #endregion

        #region Helpers: units and suffixes

        private NLSmartString Distance(double meters, int precision, bool forEdit, bool appendUnits, bool explicitPlus, bool bDoubleOrInt)
        {
            if (IsMissing(meters))
                return NLSmartString.Empty;
            CultureInfo culture = CultureInfo.CurrentCulture;
            string text = Number(MetersToUserUnits(meters), precision, forEdit, explicitPlus, culture);
            if (bDoubleOrInt)
                text = TrimZeroDecimals(text, culture);
            if (appendUnits)
                text = AppendSuffix(text, Resources(r => r.GetDistanceSuffix(culture, m_surveyUnit, UnitRoots.Simple)));
            return NLSmartString.FromFixedText(text);
        }

        private NLSmartString Resources(Func<INLFormatResource, NLSmartString> get)
        {
            INLFormatResource resources = FormatResources;
            return resources == null ? null : get(resources);
        }

        private static string SuffixText(NLSmartString suffix)
        {
            return ReferenceEquals(suffix, null) ? string.Empty : suffix.ToString();
        }

        private static string AppendSuffix(string text, NLSmartString suffix)
        {
            string s = SuffixText(suffix);
            return s.Length == 0 ? text : text + " " + s;
        }

        /// <summary>Parses a number in the user's unit, which may be followed by that unit's suffix.</summary>
        private bool TextToUserValue(string text, Func<INLFormatResource, NLSmartString> suffix, out double value)
        {
            string unit;
            if (!SplitNumberAndUnit(text, out value, out unit))
                return false;
            return unit.Length == 0 || string.Equals(unit, SuffixText(Resources(suffix)), StringComparison.OrdinalIgnoreCase);
        }

        private string CompassText(CompassUnits unit, string fallback)
        {
            string text = SuffixText(Resources(r => r.GetCompassSuffix(CultureInfo.CurrentCulture, unit)));
            return text.Length == 0 ? fallback : text;
        }

        private static bool StartsWithLetter(string text, string letter)
        {
            return text.StartsWith(letter, StringComparison.OrdinalIgnoreCase);
        }

        private static bool EndsWithLetter(string text, string letter)
        {
            return text.TrimEnd().EndsWith(letter, StringComparison.OrdinalIgnoreCase);
        }

        private static double HectoPascalPer(PressureUnits unit)
        {
            switch (unit)
            {
                case PressureUnits.InchMercury:
                    return HectoPascalPerInchMercury;
                case PressureUnits.MilliMeterMercury:
                    return HectoPascalPerMilliMeterMercury;
                case PressureUnits.PSI:
                    return HectoPascalPerPSI;
                default:
                    return 1.0;
            }
        }

        #endregion

        #region Helpers: angles

        /// <summary>The last written digit of an angle in <paramref name="unit"/>, in radians.</summary>
        private static double RoundingStep(AngleUnits unit, int precision)
        {
            if (unit == AngleUnits.Degrees)
                return Math.Pow(10.0, -(precision < 0 ? 0 : precision)) / 3600.0 / DegreesPerRadian;
            double step = Math.Pow(10.0, -(precision < 0 ? AngleDecimals : precision));
            return unit == AngleUnits.Grads ? step / GradsPerRadian : step / DegreesPerRadian;
        }

        /// <summary>Writes an angle in <paramref name="unit"/>. A whole circle after rounding wraps to zero when <paramref name="circle"/>.</summary>
        private string Angle(double radians, AngleUnits unit, int precision, bool small, bool circle, bool explicitPlus)
        {
            if (unit == AngleUnits.Degrees)
                return Dms(radians, precision < 0 ? (small ? 1 : 0) : precision, circle, explicitPlus);
            int decimals = precision < 0 ? (small ? SmallAngleDecimals : AngleDecimals) : precision;
            return DecimalAngle(radians, unit, decimals, explicitPlus, true, circle);
        }

        /// <summary>Writes an angle as a decimal number of degrees or grads, with its suffix when <paramref name="appendUnits"/>.</summary>
        private string DecimalAngle(double radians, AngleUnits unit, int decimals, bool explicitPlus, bool appendUnits, bool circle)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            bool grads = unit == AngleUnits.Grads;
            double value = RoundTo(grads ? radians * GradsPerRadian : radians * DegreesPerRadian, decimals);
            if (circle && value >= (grads ? 400.0 : 360.0))
                value -= grads ? 400.0 : 360.0;
            string text = Number(value, decimals, true, explicitPlus, culture);
            if (!appendUnits)
                return text;
            if (grads)
                return AppendSuffix(text, Resources(r => r.GetAngleSuffix(culture, AngleUnits.Grads)));
            return text + DegreeSign;
        }

        /// <summary>Writes 123°04'05.6" with <paramref name="secondDecimals"/> decimals of the seconds.</summary>
        private static string Dms(double radians, int secondDecimals, bool circle, bool explicitPlus)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            int decimals = Math.Max(0, Math.Min(10, secondDecimals));
            double totalSeconds = RoundTo(Math.Abs(radians) * DegreesPerRadian * 3600.0, decimals);
            if (circle && totalSeconds >= 360.0 * 3600.0)
                totalSeconds -= 360.0 * 3600.0;
            double degrees = Math.Floor(totalSeconds / 3600.0);
            double minutes = Math.Floor((totalSeconds - degrees * 3600.0) / 60.0);
            double seconds = RoundTo(totalSeconds - degrees * 3600.0 - minutes * 60.0, decimals);
            if (seconds >= 60.0)
            {
                seconds -= 60.0;
                minutes += 1.0;
            }
            if (minutes >= 60.0)
            {
                minutes -= 60.0;
                degrees += 1.0;
            }
            string secondText = seconds.ToString("F" + decimals, culture);
            if (seconds < 10.0)
                secondText = "0" + secondText;
            StringBuilder text = new StringBuilder();
            if (totalSeconds > 0.0)
            {
                if (radians < 0.0)
                    text.Append(culture.NumberFormat.NegativeSign);
                else if (explicitPlus)
                    text.Append(culture.NumberFormat.PositiveSign);
            }
            text.Append(degrees.ToString("F0", culture)).Append(DegreeSign);
            text.Append(minutes.ToString("00", culture)).Append(MinuteSign);
            text.Append(secondText).Append(SecondSign);
            return text.ToString();
        }

        /// <summary>
        /// Parses an angle: degrees-minutes-seconds with the signs °, ', " (or ′ ″, or only spaces between the parts),
        /// which are always degrees, or one number in <paramref name="unit"/> (degrees or grads, whose suffix may follow).
        /// </summary>
        private bool ParseAngle(string text, AngleUnits unit, out double radians)
        {
            radians = NLConstants.MISSING_VALUE;
            if (string.IsNullOrEmpty(text))
                return false;
            string trimmed = text.Trim();
            if (unit == AngleUnits.Grads)
            {
                string gon = SuffixText(Resources(r => r.GetAngleSuffix(CultureInfo.CurrentCulture, AngleUnits.Grads)));
                if (gon.Length > 0 && trimmed.EndsWith(gon, StringComparison.OrdinalIgnoreCase))
                {
                    double grads;
                    if (!ParseNumber(trimmed.Substring(0, trimmed.Length - gon.Length), out grads))
                        return false;
                    radians = grads / GradsPerRadian;
                    return true;
                }
            }
            bool negative = false;
            if (trimmed.StartsWith("-", StringComparison.Ordinal) || trimmed.StartsWith("+", StringComparison.Ordinal))
            {
                negative = trimmed[0] == '-';
                trimmed = trimmed.Substring(1).Trim();
            }
            bool hasSigns = trimmed.IndexOfAny(new[] { '°', '\'', '"', '′', '″' }) >= 0;
            List<string> parts = new List<string>(trimmed.Split(new[] { '°', '\'', '"', '′', '″', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            if (parts.Count == 0 || parts.Count > 3)
                return false;
            double[] values = new double[parts.Count];
            for (int i = 0; i < parts.Count; i++)
            {
                if (parts[i].StartsWith("-", StringComparison.Ordinal) || parts[i].StartsWith("+", StringComparison.Ordinal))
                    return false;
                if (!ParseNumber(parts[i], out values[i]) || values[i] < 0.0)
                    return false;
            }
            double result;
            if (parts.Count == 1 && !hasSigns)
            {
                result = unit == AngleUnits.Grads ? values[0] / GradsPerRadian : values[0] / DegreesPerRadian;
            }
            else
            {
                if (parts.Count > 1 && values[0] != Math.Floor(values[0]))
                    return false;
                if (parts.Count > 2 && values[1] != Math.Floor(values[1]))
                    return false;
                double minutes = parts.Count > 1 ? values[1] : 0.0;
                double seconds = parts.Count > 2 ? values[2] : 0.0;
                if (minutes >= 60.0 || seconds >= 60.0)
                    return false;
                result = (values[0] + minutes / 60.0 + seconds / 3600.0) / DegreesPerRadian;
            }
            radians = negative ? -result : result;
            return true;
        }

        #endregion
    }
}
