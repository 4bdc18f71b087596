/*
 * Gathers the arguments for saving a point or a line into one object. There are two kinds: named,
 * typed parameters with defaults, and typed data slots that callers fill and read by string key.
 * The parameters are static fields, so every instance and every subclass registers the same
 * parameter objects in its constructor. Data slots are declared per instance with AddDataType, and
 * only two of them get a starting value. GeoLocation reads the "Device" slot back and turns valid
 * GPS raw data into a geodetic position. Subclasses run this constructor first and then add their
 * own keys.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Serialization;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources.Strings;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Holds all of its values through the inherited AddParam, AddDataType, SetData and GetData,
    /// keyed by name.
    /// </summary>
    public class SaveObjectWorkflowArgs : BaseWorkflowArgs
    {
        //Params
        public const string POINT_NAME_ARGUMENT = "PointNameArgument";
        public const string POINT_NAME_SUFFIX   = "PointNameSuffix";
        public const string POINT_NAME_TYPE     = "PointNameType";
		public const string POINT_SUBTYPE       = "PointSubType";
        public const string POINT_LOCATION      = "Location";
        public const string POINT_RAWDATA       = "RawData";
        public const string MEASUREMENT_OBJRCT_SETTINGS = "MeasurementObjectSettings";

        /// <summary>
        /// These are keys for the data slots. Of them, only OFFSET_DATA and UTILITY_LOCATOR_DATA
        /// are registered in the constructor, along with POINT_LOCATION above.
        /// </summary>
        public const string OFFSET_DATA = "Offset_Data";
        public const string ISSUE_DATA = "Issue_Data";
        public const string SUPERVISOR_REPORT_FXL_CODE_ATTRIBUTE = "SupervisorReportFxlCodeAttribute";
        public const string SUPERVISOR_REPORT_NAME = "SupervisorReportName";
        public const string UTILITY_LOCATOR_DATA = "UtilityLocatorData";


        /// <summary>
        /// The explicit values matter because LastObjectType stores the enum as an int, and its
        /// default is point, which is 0.
        /// </summary>
        public enum ObjectTypes
        {
            point = 0,
            line = 1,
            existing_line = 2
        }

        /// <summary>
        /// elevation gets the implicit value 1, one more than voffset.
        /// </summary>
        public enum MeasureElvOption
        {
            voffset = 0,
            elevation,
        }
   
        /// <summary>
        /// This settings object is passed only to LastPointName below; every other parameter gets
        /// null in that position.
        /// </summary>
        protected static ArgSettings m_settings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "obj");

        public static PointType[] m_pointTypes = new PointType[]{new PointType(jobPointRecType.Topo), new PointType(jobPointRecType.Measure)};

        #region line params

        /// <summary>
        /// Each parameter is a single static object shared by all instances and subclasses, and
        /// every constructor call registers that same object again.
        /// </summary>
        public static StringParam LastLineName = new StringParam("LastLineName", null, String.Empty);
        public static BoolParam   IsSurfaceLine = new BoolParam("IsSurfaceLine", null, true);

        #endregion line params
        

        public static BoolParam   CloseOnCompletion = new BoolParam("CloseOnCompletion", null, false);

        public static IntParam    LineDataGroup = new IntParam("LineDataGroup", null, 3);

        //not persisted
        public static IntParam    LinePointSubType = new IntParam("LinePointSubType", null, 2); 
        public static BoolParam    IsClosedLine = new BoolParam("IsClosedLine", null, false);
        public static BoolParam   ShowEveryTimePoint = new BoolParam("ShowEveryTimePoint", null, true);
        public static BoolParam   ShowEveryTimeLine = new BoolParam("ShowEveryTimeLine", null, false);

        public static StringParam LastPointCode        = new StringParam("LastPointCode", null, "");
        /// <summary>
        /// The default comes from the WorkflowStrings resource through StringEnum.Format rather
        /// than from a literal.
        /// </summary>
        public static StringParam LastPointName        = new StringParam("LastPointName", m_settings, StringEnum.Format(WorkflowStrings.LASTPOINTNAMEDEFAULTVALUE));
        public static StringParam LastLinePointName    = new StringParam("LinePointName", null, StringEnum.Format(TemplateJobStrings.LineAddrDescDefaultString));
        public static IntParam    LastPointType        = new IntParam("LastPointType", null, 4);
        public static IntParam    LastObjectType       = new IntParam("LastObjectType", null, (int)ObjectTypes.point );
        public static IntParam    LastPointOffsetOption= new IntParam("LastPointOffsetOption", null, (int)ObjectTypes.point );
        /// <summary>
        /// It carries the vertical-distance double formatter from the shared Formatters instance,
        /// so the offset is formatted like other vertical distances.
        /// </summary>
        public static DoubleParam LastPointOffset      = new DoubleParam("LastPointOffset", null, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
        public static BoolParam   ShowOnlyCurrentType  = new BoolParam("ShowOnlyCurrentType", null, false);
        public static BoolParam   DisableForLine       = new BoolParam("DisableForLine", null, false);
        public static BoolParam   ShowOnlyFXLAttributes= new BoolParam("ShowOnlyFXLAttributes", null, false);

        //Not persisted
        public static BoolParam ShowUtilityData = new BoolParam("ShowUtilityDataInSpreadsheet", null, false);


        public SaveObjectWorkflowArgs()
        {
            // Registers the shared parameters with this instance. IsSurfaceLine, the line
            // settings, and the display and filter flags follow in the same way.
            AddParam(ShowEveryTimePoint);
            AddParam(ShowEveryTimeLine);
            AddParam(LastPointCode);
            AddParam(LastPointName);
            AddParam(LastLinePointName);
            AddParam(LastPointType);
            AddParam(LastPointOffsetOption);
            AddParam(LastPointOffset);
            AddParam(LastLineName);

            AddParam(IsSurfaceLine);
            AddParam(CloseOnCompletion);
            AddParam(LineDataGroup);
            AddParam(LinePointSubType);

            AddParam(LastObjectType);
            AddParam(IsClosedLine);
            // These two parameters belong to ControlPointArgs but are registered here too, so this
            // argument set also carries the last control point name and code.
            AddParam(ControlPointArgs.LastCtrlPointName);
            AddParam(ControlPointArgs.LastCtrlPointCode);

            AddParam(ShowOnlyCurrentType);
            AddParam(DisableForLine);
            AddParam(ShowOnlyFXLAttributes);

            AddParam(ShowUtilityData);

            // Each data slot is declared with its expected type. Only LastSurfaceStyleValue (set
            // to Point) and MeasurementValues (set to an empty string) get a starting value, and
            // the others stay unset until a caller uses SetData.
            AddDataType("LastSurfaceStyleValue", typeof(jobPointSubType));
            SetData("LastSurfaceStyleValue", jobPointSubType.Point);
            AddDataType("MeasurementValues", typeof(string));

            SetData("MeasurementValues", "");
            AddDataType(POINT_LOCATION, typeof(NLLocation));

            // GeoLocation reads this slot. It is left unset here, and GeoLocation handles that by
            // checking for null.
            AddDataType("Device", typeof(IDeviceData));

            AddDataType(OFFSET_DATA, typeof(JOB_OFFSET_INFO));
            AddDataType("CodeList", typeof(PointNameTypes));

            AddDataType("LastSurfaceStyleName", typeof(string));

            AddDataType("SurfaceStyles", typeof(JOB_INSPECTION_RESULT_GROUP));

            AddDataType("LastFeatureFXL", typeof(FxlCodeAttribute));
            AddDataType("FieldAttributes", typeof(string));
            AddDataType(UTILITY_LOCATOR_DATA, typeof(JOB_UTILITY_LOCATOR_DATA));
        }

        #region Public standard methods

        /// <summary>
        /// Returns null unless the Device slot holds GPS raw data with its validity flag set and
        /// both latitude and longitude present. Height is passed through without a check.
        /// </summary>
        public NLGeodeticLocation GeoLocation
        {
            get
            {
                // GetData returns an object, so this cast assumes that whatever was stored under
                // "Device" is an IDeviceData.
                IDeviceData device = (IDeviceData)GetData("Device");
                NLGeodeticLocation geoLocation = null;

                if (device != null && device.GetDataType() == DeviceDataType.dtGpsRawData)
                {
                    // The data-type check just above guards this downcast to GpsDeviceData.
                    gpsRawData rawData = ((GpsDeviceData)device).GPSData;

                    // For example, if the validity flag is set and latitude is present but
                    // longitude is missing, geoLocation stays null.
                    if (rawData.m_bValidData && NLConstants.IsValuePresent(rawData.m_dLat) && NLConstants.IsValuePresent(rawData.m_dLng))
                    {
                        geoLocation = new NLGeodeticLocation(rawData.m_dLat, rawData.m_dLng, rawData.m_dHt);
                    }
                }

                return geoLocation;
            }
        }

        #endregion

        /// <summary>
        /// This backing field lives on the instance rather than in the keyed data slots, so it is
        /// not set or read through SetData or GetData.
        /// </summary>
        private FxlCodeAttribute issueFxl;
        public FxlCodeAttribute IssueFXL
        {
            get { return issueFxl; }
            set { issueFxl = value; }
        }
    }

}
