/*
 * Maps unit enumerations to localized suffix text from SCS900Strings, and converts a distance
 * typed with a unit abbreviation into meters. Each suffix method is a switch from enum value to a
 * resource string and returns null where no text applies, so callers must handle a null suffix.
 * The distance suffix is built in two steps: the first switch picks the base unit text and the
 * second adds a squared or cubed mark. The conversion checks the typed unit against the same
 * resource abbreviations, ignoring case, so the spellings it accepts follow the current resources.
 * No state is kept between calls.
 */
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Constants;
using Brimeto.TELMELIX.Resources;
using System;
using System.Globalization;
using System.Linq;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Methods to define strings which won't ever change during compute jobs
    /// but can change between program executions.  E.g. suffix strings for
    /// distance units (ft.), and reports intro strings.
    /// </summary>
    public class SCS900FormatResources : INLFormatResource
    {
        #region INLFormatResource Members

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <param name="unitRoot"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetDistanceSuffix (CultureInfo formattingCulture, SurveyUnits unit, UnitRoots unitRoot)
        {
            // Holds the base unit text picked by the first switch, which the second switch then
            // returns as it is or decorates according to the unit root.
            NLSmartString unitText = null;
            switch (unit)
            {
                case SurveyUnits.Meters:
                    {
                        unitText = SCS900Strings.Unit_m;
                        break;
                    }
                case SurveyUnits.InternationalFeet:
                    {
                        unitText = SCS900Strings.Unit_Ft;
                        break;
                    }
                case SurveyUnits.USFeet:
                    {
                        unitText = SCS900Strings.Unit_usft;
						break;
					}
                // Returning here, before the root switch runs, means an unknown unit gives null
                // for every root, rather than a bare "²" or "³" with no unit text.
                default:
                    {
                        // unknown unit returns no suffix
                        return null;
                    }
			}

			// Default is listed first, but switch order does not change the result: any root other
			// than Simple, Squared or Cubed gives null, even for a known unit.
			switch( unitRoot )
			{
				default:
					{
						return null;
					}
				case UnitRoots.Simple:
					{
						return unitText;
					}
				case UnitRoots.Squared:
					{
						// The unit text fills the {0} placeholder, so Meters with Squared gives
						// the meter suffix followed by ².
						return NLSmartString.FromFixedText( "{0}²" , unitText );
					}
				case UnitRoots.Cubed:
					{
						return NLSmartString.FromFixedText( "{0}³" , unitText );
					}
            }
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetAngleSuffix(CultureInfo formattingCulture, AngleUnits unit)
        {
            switch (unit)
            {
                case AngleUnits.Degrees:
                    {
                        // Degrees deliberately get no suffix, so they are handled the same way as
                        // an unknown angle unit.
                        return null;
                    }
                case AngleUnits.Grads:
                    {
                        return SCS900Strings.Unit_Gons_Abbr;
                    }
            }

            // default behavior returns no suffix
            return null;
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetPressureSuffix(CultureInfo formattingCulture, PressureUnits unit)
        {
            // Five pressure units have a suffix; any other value falls through the switch to the
            // null return below.
            switch (unit)
            {
                case PressureUnits.HectoPascal:
                    {
                        return SCS900Strings.Unit_HPa;
                    }
                case PressureUnits.InchMercury:
                    {
                        return SCS900Strings.Unit_InHg;
                    }
                case PressureUnits.MilliBar:
                    {
                        return SCS900Strings.Unit_mbar;
                    }
                case PressureUnits.MilliMeterMercury:
                    {
                        return SCS900Strings.Unit_mmHg;
                    }
                case PressureUnits.PSI:
                    {
                        return SCS900Strings.Unit_psi;
                    }
            }

            // default behavior returns no suffix
            return null;
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetTemperatureSuffix(CultureInfo formattingCulture, TemperatureUnits unit)
        {
            switch (unit)
            {
                case TemperatureUnits.Celsius:
                    {
                        return SCS900Strings.Unit_Celcius_Abbr;
                    }
                case TemperatureUnits.Fahrenheit:
                    {
                        return SCS900Strings.Unit_Fahrenheit_Abbr;
                    }
            }

            // default behavior returns no suffix
            return null;
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetPerimeterSuffix(CultureInfo formattingCulture, PerimeterUnits unit)
        {
            // Only yards and kilometers have a perimeter suffix here; every other perimeter unit
            // gives null.
            switch (unit)
            {
                case PerimeterUnits.Yards:
                    {
                        return SCS900Strings.Unit_yds;
                    }
                case PerimeterUnits.Kilometers:
                    {
                        return SCS900Strings.Unit_km;
                    }
            }

            // default behavior returns no suffix
            return null;
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        NLSmartString INLFormatResource.GetVolumeSuffix(CultureInfo formattingCulture, VolumeUnits unit)
        {
			// Cubic yards is the only volume unit with a suffix; other volume units give null.
			switch(unit)
			{
				case VolumeUnits.CubicYards:
				{
					return SCS900Strings.Unit_Cubic_Yard;
				}
			}

			// default behavior returns no suffix
            return null;
        }

        /// <summary>
        /// Returns the localized suffix for the given unit
        /// </summary>
        /// <param name="formattingCulture"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public NLSmartString GetCompassSuffix(CultureInfo formattingCulture, CompassUnits unit)
        {
            // Declared public rather than as an explicit interface member, so it can also be
            // called directly on an SCS900FormatResources reference.
            switch (unit)
            {
                case CompassUnits.North:
                    {
                        return SCS900Strings.Unit_North_Abbr;
                    }
                case CompassUnits.Northeast:
                    {
                        return SCS900Strings.Unit_Northeast_Abbr;
                    }
                case CompassUnits.East:
                    {
                        return SCS900Strings.Unit_East_Abbr;
                    }
                case CompassUnits.Southeast:
                    {
                        return SCS900Strings.Unit_Southeast_Abbr;
                    }
                case CompassUnits.South:
                    {
                        return SCS900Strings.Unit_South_Abbr;
                    }
                case CompassUnits.Southwest:
                    {
                        return SCS900Strings.Unit_Southwest_Abbr;
                    }
                case CompassUnits.West:
                    {
                        return SCS900Strings.Unit_West_Abbr;
                    }
                case CompassUnits.Northwest:
                    {
                        return SCS900Strings.Unit_Northwest_Abbr;
                    }
            }

            // default behavior returns no suffix
            return null;
        }

        NLSmartString INLFormatResource.GetBooleanText(CultureInfo formattingCulture, bool value)
        {
            return value ? SCS900Strings.Value_Yes : SCS900Strings.Value_No;
        }

        NLSmartString INLFormatResource.GetTimeSuffix(CultureInfo formattingCulture, TimeUnits unit)
        {
            switch (unit)
            {
                case TimeUnits.Seconds:
                    {
                        return SCS900Strings.Unit_Sec_Abbr;
                    }
                case TimeUnits.Minutes:
                    {
                        return SCS900Strings.Unit_Min_Abbr;
                    }
                // The default branch covers Hours and also any other value, so an unknown time
                // unit gets the hour abbreviation rather than null, unlike the other suffix
                // methods.
                default: // Hours
                    {
                        return SCS900Strings.Unit_Hr_Abbr;
                    }
            }
        }


		/// <summary>
		/// This is used to convert a value from Current Supported DistanceParsable Units to Metric ( m )
		/// </summary>
		bool INLFormatResource.ConvertUserDistance( double userDistance, string units, out double metricDistance )
		{
			// default
			bool retval = false;
			// Starting from the MISSING_VALUE sentinel means a null or empty unit string returns
			// false with the sentinel, without any comparison.
			metricDistance = NLConstants.MISSING_VALUE;
			if( !string.IsNullOrEmpty( units ) )
			{
				// Each comparison ignores case and uses the resource text for the running program,
				// and the first match wins. Inches are accepted under two abbreviations.
				if( string.Compare( units , SCS900Strings.Unit_Inch_ShortAbbr.ToString()  , true ) == 0
					|| string.Compare( units , SCS900Strings.Unit_Inches_Abbr.ToString() , true ) == 0 )
				{
					// Inches are divided by 12 to get international feet, which are then converted
					// to meters; for example 24 inches becomes 2 ft, which is 0.6096 m.
					metricDistance = NLConvert.ConvertUnits(  userDistance/12 , SurveyUnits.InternationalFeet , SurveyUnits.Meters  );
					retval = true ;
				}
				else if( string.Compare( units , SCS900Strings.Unit_Feet_SmallAbbrev.ToString() , true ) == 0
					||   string.Compare( units , SCS900Strings.Unit_Ft.ToString() , true ) == 0 )
				{
					// Two feet spellings are accepted and both are treated as international feet,
					// not US survey feet.
					metricDistance = NLConvert.ConvertUnits(  userDistance , SurveyUnits.InternationalFeet , SurveyUnits.Meters  );
					retval = true ;
				}
				else if( string.Compare( units , SCS900Strings.Unit_m.ToString() , true ) == 0 )
				{
					// Meters need no conversion, so the value is passed through unchanged.
					metricDistance = userDistance ;
					retval = true ;
				}
				else if( string.Compare( units , SCS900Strings.Unit_usft.ToString() , true ) == 0 )
				{
					// US survey feet are converted on their own path, because their meter factor
					// differs slightly from that of international feet.
					metricDistance = NLConvert.ConvertUnits(  userDistance , SurveyUnits.USFeet , SurveyUnits.Meters  );
					retval = true ;
				}
				else if( string.Compare( units , SCS900Strings.Unit_Centimeters_Abbr.ToString() , true ) == 0 )
				{
					// Centimeters are scaled straight to meters; for example 250 cm becomes 2.5 m.
					metricDistance = userDistance/100 ;
					retval = true ;
				}
				else if( string.Compare( units , SCS900Strings.Unit_mm.ToString() , true ) == 0 )
				{
					// Millimeters are scaled straight to meters; for example 1500 mm becomes 1.5
					// m.
					metricDistance = userDistance/1000 ;
					retval = true ;				
				}
				else
				{
					// An unrecognized unit string leaves the sentinel in place and reports
					// failure, so callers must check the return value before using metricDistance.
					metricDistance = NLConstants.MISSING_VALUE ;
					retval = false;
				}
			}
			// True only when one of the recognized unit branches matched, and in that case
			// metricDistance holds the value in meters.
			return retval;
		}

        #endregion
    }
}
