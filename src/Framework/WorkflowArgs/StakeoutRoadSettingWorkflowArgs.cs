/*
 * Holds the parameters and typed data slots for the road stakeout workflow. The static constructor
 * builds each road parameter once and stores it in a static field. Some parameters get an
 * ArgSettings built on WOSettings; the rest get null settings. Each instance then registers these
 * shared objects, plus parameters owned by StakeoutSettingArgs and MeasurementSettingWorkflowArgs,
 * declares which type each data key holds, and seeds two data defaults. Callers read and write the
 * current cross-section through an internal data slot.
 */
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Model;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Resources;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.Notelib.Units;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class StakeoutRoadSettingWorkflowArgs : BaseWorkflowArgs
    {
        private const double DefaultThreshold = 0.03;
        #region Definitions
        /// <summary>
        /// Keys for the data slots declared in the instance constructor; each key is registered
        /// with one expected type, so values passed to SetData under a key should match that type.
        /// </summary>
        public const string ROAD_FEATURE_OBJECTS = "RoadFeatureObject";
        public const string ROAD_CATCHPOINT_OBJECTS = "RoadCatchPointObject";
        public const string ROAD_SURFACE_OBJECTS = "RoadSurfaceObject";
        public const string ROAD_ALIGNMENT = "RoadAlignment";
        public const string ROAD_OBJECT_TYPE = "RoadObjectType";
        public const string ROAD_SELECTED_XSECTION = "RoadSelectedXSection";
        public const string ROAD_LAST_SELECTED_XSECTION = "RoadLastSelectedXSection";
        public const string ROAD_LAST_ALIGNMENT = "RoadLastAlignment";
        public const string ROAD_WORKFLOW_CANCELLED = "RoadWorkflowCancelled";
        public const string ROAD_SELECTION_TASK_PATH = "RoadSelectionTaskPath";
        #endregion

        #region Args Definition
        /// <summary>
        /// Built in the static constructor from a one-element array holding WOSettings.Instance and
        /// the ROAD_ARGS resource. The parameters created with it are RoadSubgrade, RoadOffsetType,
        /// RoadOffsetDirection, RoadIsMeasurementOffsetOptionEnabled, RoadStationOrientation,
        /// RoadFeatureGuideLineOffset and RoadDefaultPointInput; all others receive null settings.
        /// </summary>
        protected static ArgSettings m_settings;
        /// <summary>
        /// Vertical-distance formatter shared through this field; only RoadSubgrade is built with
        /// it here, while the other vertical-distance parameters fetch their own formatter from
        /// Formatters.Instance.
        /// </summary>
        public static IDoubleFormatter m_dFormatter;

        /// <summary>
        /// Static, so every instance of this class registers the same parameter objects rather than
        /// copies of them.
        /// </summary>
        public static DoubleParam RoadSubgrade;
        public static IntParam RoadOffsetType;
        public static IntParam RoadOffsetDirection;
        public static BoolParam RoadIsMeasurementOffsetOptionEnabled;

        public static IntParam RoadStationOrientation;
        /// <summary>
        /// The selected station, offset, elevation, vertical offset and slope are all created with
        /// null settings and a default of 0.
        /// </summary>
        public static DoubleParam RoadSelectedStation;
        public static DoubleParam RoadSelectedOffset;
        public static DoubleParam RoadSelectedElevation;
        public static BoolParam RoadSelectedElevationEntered;
        public static DoubleParam RoadSelectedVOffset;
        public static DoubleParam RoadSelectedSlope;
        public static IntParam RoadSelectedElevOption;   // display slope/elevation option

        public static BoolParam RoadIsFixedInterval;
        public static DoubleParam RoadSegmentVOffset;
        public static IntParam RoadSegmentVOffsetType;
        public static StringParam RoadLastAlignmentName;
        public static BoolParam RoadOuterSegmentAsTie;
        public static IntParam RoadDiscoverObjOption;
        public static DoubleParam RoadFeatureGuideLineOffset;
        public static BoolParam RoadResetFindOption;
        public static BoolParam RoadSelectionFromHome;
        public static BoolParam RoadFeatureOffsetMissing;
        public static BoolParam RoadDefinedCustomTie;
        public static BoolParam RoadDefaultPointInput; // true to always default to Point Input and false as last user setting
        public static DoubleParam RoadMeasuredOffset;

        /// <summary>
        /// Registers the parameters on this instance, declares the data slots with their types,
        /// then seeds the task path and cancelled flag so those two keys hold a value before any
        /// workflow step writes them.
        /// </summary>
        public StakeoutRoadSettingWorkflowArgs()
        {
            AddParam(StakeoutSettingArgs.StationInterval);
            AddParam(StakeoutSettingArgs.StationAdvanceMethod);
            AddParam(StakeoutSettingArgs.TangentPointMethod);
            AddParam(RoadSubgrade);
            AddParam(RoadOffsetType);

            AddParam(RoadOffsetDirection);
            AddParam(RoadIsMeasurementOffsetOptionEnabled);
            AddParam(MeasurementSettingWorkflowArgs.HighTolerance);
            AddParam(MeasurementSettingWorkflowArgs.LowTolerance);

            AddParam(MeasurementSettingWorkflowArgs.CutDisplayInterval);
            AddParam(MeasurementSettingWorkflowArgs.FillDisplayInterval);

            AddParam(MeasurementSettingWorkflowArgs.EnableMachineMeasureup);
            AddParam(RoadStationOrientation);
            AddParam(RoadSelectedStation);

            AddParam(RoadSelectedOffset);
            AddParam(RoadSelectedElevation);
            AddParam(RoadSelectedElevationEntered);

            AddParam(RoadSelectedVOffset);
            AddParam(RoadSelectedSlope);
            AddParam(RoadSelectedElevOption);

            AddParam(RoadIsFixedInterval);
            AddParam(RoadSegmentVOffset);
            AddParam(RoadSegmentVOffsetType);

            AddParam(RoadLastAlignmentName);
            AddParam(RoadResetFindOption);
            AddParam(RoadOuterSegmentAsTie);

            AddParam(RoadDiscoverObjOption);
            AddParam(RoadSelectionFromHome);
            AddParam(RoadFeatureOffsetMissing);
            AddParam(RoadFeatureGuideLineOffset);

            AddParam(RoadMeasuredOffset);
            AddParam(RoadDefinedCustomTie);
            AddParam(RoadDefaultPointInput);

            // Both alignment keys take IGCAlignment, so the current and the last alignment can be
            // held at the same time.
            AddDataType(ROAD_ALIGNMENT, typeof(IGCAlignment));
            AddDataType(ROAD_LAST_ALIGNMENT, typeof(IGCAlignment));
            AddDataType(ROAD_FEATURE_OBJECTS, typeof(IStakeoutRoadFeatureModel));

            AddDataType(ROAD_CATCHPOINT_OBJECTS, typeof(IStakeoutRoadCatchPointModel));
            AddDataType(ROAD_SURFACE_OBJECTS, typeof(IStakeoutRoadSurfaceModel));
            // The object-type slot holds a StakeRoadObjType value, declared below.
            AddDataType(ROAD_OBJECT_TYPE, typeof(StakeRoadObjType));

            AddDataType(ROAD_SELECTION_TASK_PATH, typeof(RoadSelectionTaskPath));
            AddDataType(ROAD_WORKFLOW_CANCELLED, typeof(bool));

            // Only the selected cross-section is registered as internal, which is why
            // GetCurrentXSection and SetCurrentXSection pass DataAccess.Internal; the last
            // selected cross-section is an ordinary slot.
            AddInternalDataType(ROAD_SELECTED_XSECTION, typeof(IGCXSection));
            AddDataType(ROAD_LAST_SELECTED_XSECTION, typeof(IGCXSection));

            SetData(ROAD_SELECTION_TASK_PATH, RoadSelectionTaskPath.Default);
            SetData(ROAD_WORKFLOW_CANCELLED, false);

        }

        /// <summary>
        /// Runs once, before the first instance is built or any static member is used, so the
        /// instance constructor always finds these fields set. m_settings and m_dFormatter are
        /// assigned first because the parameters after them take those values as arguments.
        /// </summary>
        static StakeoutRoadSettingWorkflowArgs()
        {
            ISettings[] settings = new ISettings[1];
            settings[0] = WOSettings.Instance;

            m_settings = new ArgSettings(settings, RESOURCES.ROAD_ARGS);
            IDoubleFormatter dFormatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE);
            m_dFormatter = dFormatter;
            RoadSubgrade = new DoubleParam(RESOURCES.SUBGRADE_PARAM, m_settings, 0, m_dFormatter);
            
            // The int parameters tied to m_settings all use the simple int formatter and default
            // to 0.
            RoadOffsetType = new IntParam(RESOURCES.STAKE_WITH, m_settings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
            RoadOffsetDirection = new IntParam(RESOURCES.OFFSET_DIR, m_settings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
            RoadIsMeasurementOffsetOptionEnabled = new BoolParam(RESOURCES.SHOW_OFFSET, m_settings, false);

            RoadStationOrientation = new IntParam(RESOURCES.DIRECTION_PARAM, m_settings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
            // The null is cast to ArgSettings so the call picks the constructor overload that
            // takes settings.
            RoadSelectedStation = new DoubleParam(RESOURCES.DESIRED_STATION_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION));
            RoadSelectedOffset = new DoubleParam(RESOURCES.DESIRED_OFFSET_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
            RoadSelectedElevation = new DoubleParam(RESOURCES.DESIRED_ELEVATION_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            RoadSelectedElevationEntered = new BoolParam(RESOURCES.ELEVATION_ENTERED_PARAM, (ArgSettings)null, false);

            RoadSelectedVOffset = new DoubleParam(RESOURCES.DESIRED_VOFFSET_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            RoadSelectedSlope = new DoubleParam(RESOURCES.DESIRED_SLOPE_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_GRADE));
            // Built without a formatter, unlike the other int parameters above it.
            RoadSelectedElevOption = new IntParam(RESOURCES.SLOPE_ELEV_OPTION_PARAM, (ArgSettings)null, 0);

            // Defaults to true and is the only parameter here given a boolean formatter.
            RoadIsFixedInterval = new BoolParam(RESOURCES.ROAD_FEATURE_FIXED_INTERVAL_OPTION, (ArgSettings)null, true, Formatters.Instance.GetBooleanFormatter(BoolFormatTypes.BFT_SIMPLE));
            RoadSegmentVOffset = new DoubleParam(RESOURCES.SEGMENT_VOFFSET_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            RoadSegmentVOffsetType = new IntParam(RESOURCES.SEGMENT_VOFFSET_TYPE_PARAM, (ArgSettings)null, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

            RoadLastAlignmentName = new StringParam(RESOURCES.ROAD_LAST_ALIGNMENT_NAME, (ArgSettings)null, "");
            RoadOuterSegmentAsTie = new BoolParam(RESOURCES.ROAD_OUTERSEGMENT_TIE_OPTION, (ArgSettings)null, false);
            // Defaults to StakeRoadDiscoverOp.SelectObject, stored as its int value 1.
            RoadDiscoverObjOption = new IntParam(RESOURCES.ROAD_DISCOVERY_OBJECT_OP, (ArgSettings)null, (int)StakeRoadDiscoverOp.SelectObject);
            // Uses the positive vertical distance formatter and, unlike the other feature options,
            // is tied to m_settings.
            RoadFeatureGuideLineOffset = new DoubleParam(RESOURCES.FEATURE_GUIDELINE_OFFSET, m_settings, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));
            RoadResetFindOption = new BoolParam(RESOURCES.ROAD_RESET_FIND_OPTION, (ArgSettings)null, true);

            RoadSelectionFromHome = new BoolParam(RESOURCES.ROAD_SELECTION_FROM_HOME, (ArgSettings)null, false);
            RoadFeatureOffsetMissing = new BoolParam(RESOURCES.ROAD_FEATURE_OFFSET_MISSING, (ArgSettings)null, false);
            // The name suggests the custom slope, but the parameter is created from the
            // ROAD_UPDATE_CUSTOM_SLOPE resource and defaults to false.
            RoadDefinedCustomTie = new BoolParam(RESOURCES.ROAD_UPDATE_CUSTOM_SLOPE, (ArgSettings)null, false); ; // true to indicate road feature tie slope has been updated
            RoadDefaultPointInput = new BoolParam(RESOURCES.ROAD_DEFAULT_POINTINPUT, m_settings, false);
            // Created with neither settings nor a formatter.
            RoadMeasuredOffset = new DoubleParam(RESOURCES.ROAD_MEASURED_OFFSET, (ArgSettings)null, 0);
        }

        /// <summary>
        /// Rebuilds the selected station parameter so it formats with the given custom formatter
        /// and the station format stored in OpenWOWorkflowArgs.StationFormat. The current value is
        /// saved, the old parameter is removed from this instance, and a new one is added. The
        /// saved value is written back last, because the new parameter starts at 0. For example, a
        /// station of 1250.5 is still 1250.5 afterward, only displayed differently. The static
        /// field is reassigned, so anything still holding the old object keeps that object.
        /// </summary>
        public void CreateNewSelectedStationParam(ICustomDoubleFormatter customFormatter)
        {
            StationFormats format = (StationFormats)OpenWOWorkflowArgs.StationFormat.IntValue;
            double val = RoadSelectedStation.DoubleValue;
            RemoveParam(RoadSelectedStation);
            RoadSelectedStation = new DoubleParam(RESOURCES.DESIRED_STATION_PARAM, null, 0,
                    Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION, customFormatter, format));
            AddParam(RoadSelectedStation);
            RoadSelectedStation.SetDoubleValue(val);
        }

        /// <summary>
        /// Reads the internal slot; the as cast gives null when the stored value is not an
        /// IGCXSection.
        /// </summary>
        public IGCXSection GetCurrentXSection()
        {
            IGCXSection xsection;
            xsection = GetData(ROAD_SELECTED_XSECTION, DataAccess.Internal) as IGCXSection;
            return xsection;
        }
        /// <summary>
        /// Writes the same internal slot that GetCurrentXSection reads.
        /// </summary>
        public void SetCurrentXSection(IGCXSection xsection)
        {
            SetData(ROAD_SELECTED_XSECTION, xsection, DataAccess.Internal);
        }

        /// <summary>
        /// Enum members carry explicit numbers; code that casts stored ints to these enums depends
        /// on them staying the same.
        /// </summary>
        public enum StationOrientation
        {
            UpStation = 0,
            DownStation = 1
        }

        public enum OffsetDirection
        {
            Above = 0,
            Below = 1
        }

        public enum StakeRoadFeatureMethod
        {
            DesignFeature = 0,
            CustomFeature = 1,
            CustomSegmentFeature = 2
        }

        /// <summary>
        /// Type declared for the ROAD_OBJECT_TYPE data slot.
        /// </summary>
        public enum StakeRoadObjType
        {
            RoadFeature = 0,
            RoadSurface = 1,
            RoadCatchPoint = 2
        }

        /// <summary>
        /// Stored as an int in RoadDiscoverObjOption, so renumbering a member changes what an
        /// existing stored value means.
        /// </summary>
        public enum StakeRoadDiscoverOp
        {
            none = 0,
            SelectObject = 1,
            ChangeStation = 2,
            Ignore = 3,
            SelectObjectOffset = 4,
            DefineObject = 5,
            DefineCustomTieSlope = 6
        }

        /// <summary>
        /// Type of the ROAD_SELECTION_TASK_PATH slot; each new instance starts at Default (0).
        /// </summary>
        public enum RoadSelectionTaskPath
        {
            Default = 0,
            DefaultWithOption = 1,
            StationOnly = 2,
            RoadFeatureOnly = 3,
            RoadFeatureOffsetOnly = 4,
            RoadTieSlopeOnly = 5
        }
        #endregion
    }
}
