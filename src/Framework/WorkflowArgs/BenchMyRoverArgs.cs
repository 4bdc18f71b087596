/*
 * Declares the data slots and parameters for a bench-rover workflow: two location slots keyed by
 * the string constants, three coordinate deltas and a bench point name. The static constructor
 * builds the four parameter objects once, each delta defaulting to NLConstants.MISSING_VALUE.
 * Every instance constructor then registers those same static objects, so all instances share one
 * set of parameters. HasValidDeltas checks whether every delta has moved off that missing-value
 * marker.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class BenchMyRoverArgs : BaseWorkflowArgs
	{
        #region Constants

        public const string SELECTED_LOC = "SelectedLoc";
        public const string MEASURED_LOC = "MeasuredLoc";

        #endregion

        #region Private Members

        /// <summary>
        /// A single settings source, built in the static constructor and handed to all four
        /// parameters.
        /// </summary>
        static private ArgSettings m_settings;

        #endregion

        #region Public Members

        public static DoubleParam DeltaNorthing;
        public static DoubleParam DeltaEasting;
        public static DoubleParam DeltaElevation;
        public static StringParam BenchPointName;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false as soon as any one delta still equals MISSING_VALUE; for example, with
        /// northing and easting set but elevation untouched, the result is false.
        /// </summary>
        public static bool HasValidDeltas()
        {
            return !(DeltaNorthing.DoubleValue == NLConstants.MISSING_VALUE ||
                     DeltaEasting.DoubleValue == NLConstants.MISSING_VALUE ||
                     DeltaElevation.DoubleValue == NLConstants.MISSING_VALUE);
        }

        #endregion
        public BenchMyRoverArgs()
		{
            AddDataType(MEASURED_LOC, typeof(NLLocation));
            AddDataType(SELECTED_LOC, typeof(NLLocation));

            AddParam(DeltaNorthing);
            AddParam(DeltaEasting);
            AddParam(DeltaElevation);
            AddParam(BenchPointName);
        }

        /// <summary>
        /// The runtime runs this before the first instance is created or any static member is used,
        /// so the parameters already exist when the instance constructor calls AddParam.
        /// </summary>
        static BenchMyRoverArgs()
        {
            m_settings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "SiteSettings");
            DeltaNorthing = new DoubleParam(L.GetElement("LS3048_Delta_Northing", "Delta Northing"), m_settings, NLConstants.MISSING_VALUE, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_NORTHING));
            DeltaEasting = new DoubleParam(L.GetElement("LS3049_Delta_Easting", "Delta Easting"), m_settings, NLConstants.MISSING_VALUE, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_EASTING));
            DeltaElevation = new DoubleParam(L.GetElement("LS3050_Delta_Elevation", "Delta Elevation"), m_settings, NLConstants.MISSING_VALUE, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));
            BenchPointName = new StringParam(L.GetElement("LS9538_Bench_Point_Name", "Bench Point Name"), m_settings);
}
    }
}
