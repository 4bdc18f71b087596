/*
 * Each test class derived from this one gets en-US and metric units in its constructor and gets
 * them back in Dispose, which xUnit calls after each test. Because Formatters.Instance is shared,
 * a test that switches to feet would otherwise leave feet in place for the tests after it.
 */
using System;
using System.Globalization;
using System.Threading;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    /// <summary>
    /// Runs each test in en-US and puts the shared formatter's units back to meters, degrees,
    /// north azimuths and grid afterwards.
    /// </summary>
    public abstract class FormatterTestBase : IDisposable
    {
        private readonly CultureInfo m_culture;

        protected FormatterTestBase()
        {
            // Saved here so that Dispose can restore the thread's culture when the test ends.
            m_culture = Thread.CurrentThread.CurrentCulture;
            // en-US fixes the comma group separator and the dot decimal point that the expected
            // texts contain.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            ResetUnits();
        }

        protected static Formatters F
        {
            get { return Formatters.Instance; }
        }

        protected static IDoubleFormatter D(DoubleFormatTypes type)
        {
            return Formatters.Instance.GetDoubleFormatter(type);
        }

        /// <summary>
        /// The defaults make a two-argument call reset the azimuth format and the grid as well.
        /// </summary>
        protected static void Units(AngleUnits angle, SurveyUnits survey, AzimuthFormats azimuth = AzimuthFormats.Azimuth, GridCoordinate grid = GridCoordinate.Grid)
        {
            Formatters.Instance.ChangeUnits(angle, survey, azimuth, grid);
        }

        private static void ResetUnits()
        {
            Units(AngleUnits.Degrees, SurveyUnits.Meters);
        }

        public void Dispose()
        {
            ResetUnits();
            Thread.CurrentThread.CurrentCulture = m_culture;
        }
    }
}
