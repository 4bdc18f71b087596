/*
 * Defines the settings for a measure-data export workflow: an enum of export formats, static
 * parameter objects, and a constructor that registers them on each instance. Parameters built with
 * SITES are tied to the site settings, and those built with EXPORT are tied to the work-order
 * settings, both under the export category. The constructor also registers two data types and
 * three parameters owned by the import-points workflow args, so one instance carries both export
 * and style-guide state.
 */
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class ExportMeasureDataWorkflowArgs : BaseWorkflowArgs
    {
        #region Export Format

        /// <summary>
        /// The explicit numbers matter because ExportDataType stores the format as an int, and the
        /// "Format = n" notes below refer to these values.
        /// </summary>
        public enum ExportFormat
        {
            CSV = 0,
            Xslt = 1,
            Dxf = 2,
            RecordTxt = 3,
            DC = 4,
            HiltiDesign = 5,
            PointFile = 6,
            Custom = 7
        };

        #endregion

        #region Categories

        static ArgSettings SITES = new ArgSettings(new ISettings[] { SiteSettings.Instance }, DTID_CategorySettings.Export);

        static ArgSettings EXPORT = new ArgSettings(new ISettings[] { WOSettings.Instance }, DTID_CategorySettings.Export);

        #endregion

        #region Parameters

        /// <summary>
        /// The new modifier hides a base member of the same name, and the constructor uses this
        /// value as the key of a string data type.
        /// </summary>
        public static new string EXPORT_FILE_NAME = "Brimeto_Data";

        //CSV - Used for Format = 0
        public static BoolParam ExportPointsToCSVCoordinateOrderNEZ = new BoolParam(DTID_Params.IncludeCoordinateOrderNEZ, SITES, true);
        public static BoolParam ExportPointsToCSVIncludeQAData = new BoolParam(DTID_Params.IncludeQAData, SITES, true);
        /// <summary>
        /// ExportPointsToHiltiIncludeCtrlPts below is built with this same id and the SITES
        /// category.
        /// </summary>
        public static BoolParam ExportPointsToCSVIncludeCtrlPts = new BoolParam(DTID_Params.IncludeCtrlPts, SITES, true);
        public static BoolParam ExportPointsToCSVIncludeFXLData = new BoolParam(DTID_Params.IncludeFXLData, SITES, true);

        //DXF - Used for Format = 2
        public static BoolParam ExportPointAndLineworkInDXF = new BoolParam(DTID_Params.IncludePointAndLinework, SITES, true);
        public static BoolParam ExportAllStationsToDC = new BoolParam(DTID_Params.IncludePointsinDC, SITES, true);
        public static BoolParam ExportSurfaceInDXF = new BoolParam(DTID_Params.IncludeSurface, SITES, false);
        public static IntParam ExportDXFPrecision = new IntParam(DTID_Params.DXFPrecision, SITES, 3);

        //Other
        public static BoolParam ExportFileLocationInDevice = new BoolParam(DTID_Params.ExportInDevicePath, EXPORT, true);
        /// <summary>
        /// Private, so callers reach it only through ExportFilePathInDevice.
        /// </summary>
        private static StringParam ExportFileName = new StringParam(DTID_Params.ExportFileName, EXPORT, "");
        public string ExportFilePathInDevice
        {
            // An empty stored name falls back to the work-order OutputPath; any non-empty name is
            // returned as it is.
            get { return ExportFileName.Value.IsEmpty() ? WOSettings.Instance.OutputPath : ExportFileName.StringValue; }
            // The value is wrapped as fixed text and stored through SetParamText instead of being
            // set on the static parameter directly.
            set { SetParamText(ExportFileName, NLSmartString.FromFixedText(value)); }
        }

        //Common
        public static IntParam ExportDataType = new IntParam(DTID_Params.ExportDataType, SITES, (int)ExportFormat.CSV);
        public static StringParam ExportStyleSheet = new StringParam(DTID_Params.ExportStyleSheet, SITES, "");
        //Hilti Design - Used for Format = 5
        public static BoolParam ExportPointsToHiltiIncludeCtrlPts = new BoolParam(DTID_Params.IncludeCtrlPts, SITES, true);
        /// <summary>
        /// The design and measured point options default to false, while the control point option
        /// defaults to true.
        /// </summary>
        public static BoolParam ExportPointsToHiltiIncludeDesignPts = new BoolParam(DTID_Params.IncludeDesignPts, SITES, false);
        public static BoolParam ExportPointsToHiltiIncludeMeasuredPts = new BoolParam(DTID_Params.IncludeMeasuredPts, SITES, false);
        #endregion

        #region Constructors

        public ExportMeasureDataWorkflowArgs()
        {
            AddParam(ExportPointsToCSVCoordinateOrderNEZ);
            AddParam(ExportPointsToCSVIncludeQAData);
            AddParam(ExportPointsToCSVIncludeCtrlPts);
            AddParam(ExportPointsToCSVIncludeFXLData);
            AddParam(ExportPointAndLineworkInDXF);
            AddParam(ExportAllStationsToDC);
            AddParam(ExportSurfaceInDXF);
            AddParam(ExportDXFPrecision);
            AddParam(ExportFileLocationInDevice);
            AddParam(ExportFileName);
            AddParam(ExportDataType);
            AddParam(ExportStyleSheet);
            AddDataType(EXPORT_FILE_NAME, typeof(string));
            AddParam(ExportPointsToHiltiIncludeCtrlPts);
            AddParam(ExportPointsToHiltiIncludeDesignPts);
            AddParam(ExportPointsToHiltiIncludeMeasuredPts);
            // These three parameters are declared on ImportPointsWorkflowArgs and reused here, so
            // both workflows work with the same parameter objects.
            AddParam(ImportPointsWorkflowArgs.ImportFilePath);
            AddParam(ImportPointsWorkflowArgs.IsEditingStyleGuide);
            AddParam(ImportPointsWorkflowArgs.SelectedStyleGuideName);
            // The style guide manager is registered under its interface type.
            AddDataType(DTID_DataTypes.StyleGuideManager, typeof(IStyleGuideManager));
        }

        #endregion
    }
}
