/*
 * Declares the calibration workflow's arguments: a control point (name, northing, easting,
 * elevation), a geoid file name, serialized calibration points, lock and finalize flags, and
 * finalized data. The parameters are static, so every CalibrationArgs instance registers the same
 * parameter objects in its constructor. The constructor also adds two boolean data entries and the
 * last-base parameters declared by ConnectGPSArgs.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class CalibrationArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Key of a bool data entry registered in the constructor; it equals the literal passed to
        /// AddDataType there.
        /// </summary>
        public const string ResumeCalibration = "ResumeCalibration";

        public const string InitializeCalibration = "InitializeCalibration";

        // Settable Parameters
        private static ArgSettings m_argSettings = new ArgSettings(new Brimeto.TELMELIX.Framework.Settings.ISettings[]{
                Brimeto.TELMELIX.Framework.Settings.SiteSettings.Instance}, "CalibrationArgs");

        //Control Point Name
        public static StringParam ControlPtName = new StringParam("Control Pt Name", m_argSettings, "");

        //Control Point Northing
        public static DoubleParam ControlPtNorthing = new DoubleParam("Control Pt Northing", m_argSettings, 5000, Framework.Converter.Formatters.Instance.GetDoubleFormatter(Framework.Converter.DoubleFormatTypes.DFT_NORTHING));

        //Control Point Easting
        public static DoubleParam ControlPtEasting = new DoubleParam("Control Pt Easting", m_argSettings, 5000, Framework.Converter.Formatters.Instance.GetDoubleFormatter(Framework.Converter.DoubleFormatTypes.DFT_EASTING));

        //Control Point Elevation
        public static DoubleParam ControlPtElevation = new DoubleParam("Control Pt Elevation", m_argSettings, 100, Framework.Converter.Formatters.Instance.GetDoubleFormatter(Framework.Converter.DoubleFormatTypes.DFT_ELEVATION));

        //Geoid File Name
        public static StringParam GeoidFileName = new StringParam("Geoid File Name", m_argSettings);

        //Serialized Calibration Sites
        public static StringParam CalibrationPoints = new StringParam("CalibrationPoints", m_argSettings);

        //Calibration Locked
        public static BoolParam CalibrationLocked = new BoolParam("CalibrationLocked", m_argSettings, false);

        /// <summary>
        /// Carries the name SelectionFinalized rather than a name matching the field.
        /// </summary>
        public static BoolParam CalibrationFinalized = new BoolParam("SelectionFinalized", m_argSettings, false);

        public static StringParam FinalizedData = new StringParam("FinalizedData", m_argSettings, "");

        public CalibrationArgs()
        {
            // Add Params
            AddParam(ControlPtName);
            AddParam(ControlPtNorthing);
            AddParam(ControlPtEasting);
            AddParam(ControlPtElevation);
            AddParam(GeoidFileName);
            AddParam(CalibrationPoints);
            AddParam(CalibrationLocked);
            AddParam(CalibrationFinalized);
            AddParam(FinalizedData);
            // These two entries are plain typed data, not settings-backed parameters, and their
            // keys equal the ResumeCalibration and InitializeCalibration constants.
            AddDataType("ResumeCalibration", typeof(bool));
            AddDataType("InitializeCalibration", typeof(bool));
            // The last-base parameters are the static objects declared by ConnectGPSArgs, so both
            // argument sets share them.
            AddParam(ConnectGPSArgs.LastBasePointName);
            AddParam(ConnectGPSArgs.LastBasePointCode);
            AddParam(ConnectGPSArgs.LastBaseLatitude);
            AddParam(ConnectGPSArgs.LastBaseLongitude);
            AddParam(ConnectGPSArgs.LastBaseHeight);
        }
    }
}
