// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using Brimeto.Notelib.Units;

namespace Brimeto.Notelib
{
    /// <summary>Unit conversions.</summary>
    public static class NLConvert
    {
        /// <summary>Meters in one international foot.</summary>
        private const double MetersPerInternationalFoot = 0.3048;

        /// <summary>Meters in one US survey foot (1200/3937).</summary>
        private const double MetersPerUSFoot = 1200.0 / 3937.0;

        /// <summary>Meters in one unit.</summary>
        internal static double MetersPerUnit(SurveyUnits unit)
        {
            switch (unit)
            {
                case SurveyUnits.Meters:
                    return 1.0;
                case SurveyUnits.InternationalFeet:
                    return MetersPerInternationalFoot;
                case SurveyUnits.USFeet:
                    return MetersPerUSFoot;
                default:
                    throw new ArgumentOutOfRangeException("unit");
            }
        }

        /// <summary>Converts a length from one unit to another.</summary>
        public static double ConvertUnits(double value, SurveyUnits from, SurveyUnits to)
        {
            if (from == to)
                return value;
            return value * MetersPerUnit(from) / MetersPerUnit(to);
        }
    }
}
