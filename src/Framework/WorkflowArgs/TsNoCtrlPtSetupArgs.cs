/*
 * Defines the argument set for a total station setup made without a control point. The static
 * constructor builds each shared parameter object once, four of them with an ArgSettings source
 * over site settings in the TS setup group. The instance constructor then registers those seven,
 * twelve parameters owned by TsSetupArgs and a ResultData slot with the base class. Every instance
 * registers the same static parameter objects.
 */
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;

using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// This class holds the arguments to the No ctrl TS setup workflow
    /// </summary>
    public class TsNoCtrlPtSetupArgs : BaseWorkflowArgs
    {
        public const string NoCtrlTsSetupLog = "NoCtrlTsSetupLog";

        /// <summary>
        /// Used as the settings source by the four parameters built after the coordinates in the
        /// static constructor; it is null until that constructor runs.
        /// </summary>
        private static ArgSettings m_settings = null;

        #region Public data members

        /// <summary>
        /// Station point northing
        /// </summary>
        public static DoubleParam LastStationNorthing;

        /// <summary>
        /// Station point Easting
        /// </summary>
        public static DoubleParam LastStationEasting;

        /// <summary>
        /// Station point elevation
        /// </summary>
        public static DoubleParam LastStationElev;

        /// <summary>
        /// Station point name
        /// </summary>
        public static StringParam LastStationName;

        /// <summary>
        /// Station point code
        /// </summary>
        public static StringParam LastStationCode;

        /// <summary>
        /// Instrument height
        /// </summary>
        public static DoubleParam LastInstrumentHeight;
        /// <summary>
        /// Whether to save station location as a control point
        /// </summary>
        public static BoolParam SaveLocationAsControlPt;

        #endregion

        /// <summary>
        /// Construct No Ctrl setup argument
        /// </summary>
        public TsNoCtrlPtSetupArgs()
        {
            // The runtime runs the static constructor before any instance constructor body, so
            // every static parameter passed to AddParam here has already been created.
            AddParam(LastStationNorthing);
            AddParam(LastStationEasting);
            AddParam(LastStationElev);
            AddParam(LastStationName);
            AddParam(LastStationCode);
            AddParam(LastInstrumentHeight);
            AddParam(SaveLocationAsControlPt);
            // These parameters belong to TsSetupArgs, which creates them, so this set also carries
            // the general setup station, reference, serial number, site and instrument height
            // values next to its own.
            AddParam(TsSetupArgs.LastStationPt);
            AddParam(TsSetupArgs.LastStationPtCode);
            AddParam(TsSetupArgs.LastStationN);
            AddParam(TsSetupArgs.LastStationE);
            AddParam(TsSetupArgs.LastStationZ);
            AddParam(TsSetupArgs.LastRefPt);
            AddParam(TsSetupArgs.LastReferenceN);
            AddParam(TsSetupArgs.LastReferenceE);
            AddParam(TsSetupArgs.LastReferenceZ);
            AddParam(TsSetupArgs.LastSetupTsSerialNumber);
            AddParam(TsSetupArgs.LastSetupSiteName);
            AddParam(TsSetupArgs.LastHI);
            // Registers a data slot named ResultData of type ReportGroupItem alongside the
            // parameters.
            AddDataType("ResultData", typeof(ReportGroupItem));
        }

        static TsNoCtrlPtSetupArgs()
        {
            // Site settings are the only source given to this argument set.
            ISettings[] allsourceSettings = new ISettings[] { SiteSettings.Instance };

            m_settings = new ArgSettings(allsourceSettings, Brimeto.TELMELIX.Framework.TSProcess.SettingGroup.TS_SETUP_GROUP);

            // Unlike the four parameters below, the three coordinates get null instead of
            // m_settings as their source; their default values are 5000, 1000 and 100, each with
            // its own formatter for northing, easting or elevation.
            LastStationNorthing = new DoubleParam("LastStationNorthing", null, 5000.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_NORTHING));
            LastStationEasting = new DoubleParam("LastStationEasting", null, 1000.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_EASTING));
            LastStationElev = new DoubleParam("LastStationElev", null, 100.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));

            // LastStationName takes LastStationNorthing as an extra argument, so the northing has
            // to exist first, which the order of these statements ensures.
            LastStationName = new StringParam("LastStationName", m_settings, "", LastStationNorthing);
            LastStationCode = new StringParam("LastStationCode", m_settings);
            LastInstrumentHeight = new DoubleParam("LastInstrumentHeight", m_settings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));
            SaveLocationAsControlPt = new BoolParam("SaveLocationAsControlPt", m_settings, true);
        }
    }
}
