/*
 * Declares three fixed sets of attribute keys, for points, polylines and total-station setup data,
 * where each key is a ShapeAttribute constructed with the System.Type given for it. Each holder
 * class is sealed and has only a private constructor, so other code uses it only through its
 * static readonly fields. Those fields are created once when their class is initialized and cannot
 * be reassigned afterwards. Some names appear in more than one set, and some types back more than
 * one key, but every field is still its own separately constructed instance.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Keys for point records. Most take a JOB_ structure type, while a few take plain string,
    /// double, Boolean or DateTime types.
    /// </summary>
    public sealed class PointAttributes
    {
        public static readonly ShapeAttribute Name = new ShapeAttribute(typeof(string));
        public static readonly ShapeAttribute Description = new ShapeAttribute(typeof(string));
        /// <summary>
        /// The type here is jobDataGroup, used as written. PolylineAttributes declares its own
        /// DataGroup key with the same type.
        /// </summary>
        public static readonly ShapeAttribute DataGroup = new ShapeAttribute(typeof(jobDataGroup));
        public static readonly ShapeAttribute CreatedTime = new ShapeAttribute(typeof(DateTime));
        public static readonly ShapeAttribute RecordType = new ShapeAttribute(typeof(JOB_POINT_RECORD_TYPE));
        public static readonly ShapeAttribute GpsRawData = new ShapeAttribute(typeof(JOB_GPS_RAW_DATA));
        public static readonly ShapeAttribute GpsRawDopData = new ShapeAttribute(typeof(JOB_GPS_RAW_DOP_DATA));
        public static readonly ShapeAttribute DesignPoint = new ShapeAttribute(typeof(JOB_DESIGN_POINT));
        public static readonly ShapeAttribute DesignSurfaceInfo = new ShapeAttribute(typeof(JOB_DESIGN_SURFACE_INFO));
        public static readonly ShapeAttribute ReceiverInfo = new ShapeAttribute(typeof(JOB_RECEIVER_INFO));
        public static readonly ShapeAttribute TSInfo = new ShapeAttribute(typeof(JOB_TOTAL_STATION_INFO));
        public static readonly ShapeAttribute ControllerInfo = new ShapeAttribute(typeof(JOB_CONTROLLER_INFO));
        public static readonly ShapeAttribute OperatorInfo = new ShapeAttribute(typeof(JOB_OPERATOR_INFO));
        public static readonly ShapeAttribute WorkOrderInfo = new ShapeAttribute(typeof(JOB_WORKORDER_INFO));
        public static readonly ShapeAttribute CutFill = new ShapeAttribute(typeof(JOB_CUTFILL));
        public static readonly ShapeAttribute CutFillTolerances = new ShapeAttribute(typeof(JOB_CUTFILL_TOLERANCE));
        public static readonly ShapeAttribute TsRawData = new ShapeAttribute(typeof(JOB_TS_RAW_DATA));
        public static readonly ShapeAttribute TopOfStakeElv = new ShapeAttribute(typeof(JOB_TOPOFSTAKE_ELV));
        public static readonly ShapeAttribute DesignStationOffset = new ShapeAttribute(typeof(JOB_STATIONOFFSET));
        /// <summary>
        /// DesignStationOffset and this key are built with the same JOB_STATIONOFFSET type, so the
        /// type alone does not tell them apart. Only the field used separates design from measured
        /// values.
        /// </summary>
        public static readonly ShapeAttribute MeasuredStationOffset = new ShapeAttribute(typeof(JOB_STATIONOFFSET));
        public static readonly ShapeAttribute ReferenceLineInfo = new ShapeAttribute(typeof(JOB_REFERENCE_LINE_INFO));
        public static readonly ShapeAttribute OffsetInfo = new ShapeAttribute(typeof(JOB_OFFSET_INFO));
        /// <summary>
        /// ThicknessInfo and Curve take plain double and Boolean types rather than a JOB_
        /// structure.
        /// </summary>
        public static readonly ShapeAttribute ThicknessInfo = new ShapeAttribute(typeof(double));
        public static readonly ShapeAttribute Curve = new ShapeAttribute(typeof(Boolean));
        public static readonly ShapeAttribute HingePoint = new ShapeAttribute(typeof(JOB_STAKEOUT_HINGEPT));
        public static readonly ShapeAttribute StakeRefPoint = new ShapeAttribute(typeof(JOB_STAKEOUT_REFPT));
        public static readonly ShapeAttribute RoadFeature = new ShapeAttribute(typeof(JOB_ROADWAY_FEATURE));
        /// <summary>
        /// This point key is built with a List of JOB_REPETITION_SHOT.
        /// TsSetupDataAttributes.TsReptitionShot is built with the single JOB_REPETITION_SHOT type
        /// instead.
        /// </summary>
        public static readonly ShapeAttribute TsReptitionShotList = new ShapeAttribute(typeof(List<JOB_REPETITION_SHOT>));
        public static readonly ShapeAttribute VclDesignRef = new ShapeAttribute(typeof(JOB_VCL_OBJ_REF));
        public static readonly ShapeAttribute VclDesignProps = new ShapeAttribute(typeof(JOB_VCL_OBJ_PROPS));
        public static readonly ShapeAttribute InspectionResultGroup = new ShapeAttribute(typeof(JOB_INSPECTION_RESULT_GROUP));
        /// <summary>
        /// Built with an array type of JOB_INSPECTION_RESULT, unlike the neighbouring inspection
        /// keys, which take single structure types.
        /// </summary>
        public static readonly ShapeAttribute InspectionCritieraResults = new ShapeAttribute(typeof(JOB_INSPECTION_RESULT[]));
        public static readonly ShapeAttribute InspectionResultIssue = new ShapeAttribute(typeof(JOB_INSPECTION_RESULT_ISSUE));
        public static readonly ShapeAttribute InspectionResultIssuePhotos = new ShapeAttribute(typeof(JOB_INSPECTION_RESULT_ISSUE_PHOTO));
        public static readonly ShapeAttribute LinkedResultID = new ShapeAttribute(typeof(JOB_LINKED_RESULT_ID));
        public static readonly ShapeAttribute InspectionID = new ShapeAttribute(typeof(JOB_INSPECTION_ID));
        public static readonly ShapeAttribute InspectionInfo = new ShapeAttribute(typeof(JOB_INSPECTION_INFO));
        public static readonly ShapeAttribute TsDRTargetOffset = new ShapeAttribute(typeof(JOB_DRTARGET_OFFSET));
        public static readonly ShapeAttribute BenchMyRoverOffset = new ShapeAttribute(typeof(JOB_BENCHMYROVER_OFFSET));
        /// <summary>
        /// String[] is the same type as string[], so custom fields are keyed as an array of
        /// strings.
        /// </summary>
        public static readonly ShapeAttribute CustomFields = new ShapeAttribute(typeof(String[]));
        public static readonly ShapeAttribute TSTargetInfo = new ShapeAttribute(typeof(JOB_POINT_TARGET_INFO));
        public static readonly ShapeAttribute GPSTime = new ShapeAttribute(typeof(JOB_GPS_TIME_DATA));
        public static readonly ShapeAttribute TiltData = new ShapeAttribute(typeof(JOB_TILT_DATA));
        public static readonly ShapeAttribute UtilityLocatorData = new ShapeAttribute(typeof(JOB_UTILITY_LOCATOR_DATA));


        public static readonly ShapeAttribute InsData = new ShapeAttribute(typeof(JOB_INS_DATA));

        /// <summary>
        /// With only this private constructor, no code outside the class can create an instance.
        /// </summary>
        private PointAttributes()
        {
        }
    }

    /// <summary>
    /// Keys for polylines. Description, DataGroup and CreatedTime repeat names and types from
    /// PointAttributes, but they are separate instances from the point keys.
    /// </summary>
    public sealed class PolylineAttributes
    {
        public static readonly ShapeAttribute Description = new ShapeAttribute(typeof(string));
        public static readonly ShapeAttribute DataGroup = new ShapeAttribute(typeof(jobDataGroup));
        /// <summary>
        /// StartStation takes a plain double.
        /// </summary>
        public static readonly ShapeAttribute StartStation = new ShapeAttribute(typeof(double));
        public static readonly ShapeAttribute CreatedTime = new ShapeAttribute(typeof(DateTime));
        public static readonly ShapeAttribute FirstPointName = new ShapeAttribute(typeof(string));
        
        /// <summary>
        /// A private constructor, as in PointAttributes, so this holder is used only through its
        /// static fields.
        /// </summary>
        private PolylineAttributes()
        {
        }

    }

    /// <summary>
    /// Keys for total-station setup data. TSInfo, OperatorInfo, WorkOrderInfo and TsDRTargetOffset
    /// share names and types with PointAttributes fields, yet each is a different instance from its
    /// point counterpart.
    /// </summary>
    public sealed class TsSetupDataAttributes
    {
        public static readonly ShapeAttribute TSInfo = new ShapeAttribute(typeof(JOB_TOTAL_STATION_INFO));
        public static readonly ShapeAttribute OperatorInfo = new ShapeAttribute(typeof(JOB_OPERATOR_INFO));
        public static readonly ShapeAttribute WorkOrderInfo = new ShapeAttribute(typeof(JOB_WORKORDER_INFO));
        public static readonly ShapeAttribute TsAccuracy = new ShapeAttribute(typeof(JOB_TOTAL_STATION_ACCURACY));
        /// <summary>
        /// The setup point count is declared as its own int key, beside TsSetupPoint, which is
        /// built with the single JOB_TS_SETUP_POINT type.
        /// </summary>
        public static readonly ShapeAttribute TsSetupPointCount = new ShapeAttribute(typeof(int));
        public static readonly ShapeAttribute TsSetupPoint = new ShapeAttribute(typeof(JOB_TS_SETUP_POINT));
        public static readonly ShapeAttribute TsSetupPointTargetInfo = new ShapeAttribute(typeof(JOB_TS_SETUP_POINT_TARGET_INFO));
        public static readonly ShapeAttribute TsSetupPointTargetExtraInfo = new ShapeAttribute(typeof(JOB_TS_SETUP_POINT_TARGET_EXTRA_INFO));
        /// <summary>
        /// Built with a single JOB_REPETITION_SHOT, where the point set uses a List of the same
        /// type.
        /// </summary>
        public static readonly ShapeAttribute TsReptitionShot = new ShapeAttribute(typeof(JOB_REPETITION_SHOT));
        public static readonly ShapeAttribute TsAtmosphereInfo = new ShapeAttribute(typeof(JOB_ATMOSPHERE_INFO));
        public static readonly ShapeAttribute TsNetworkMeasurementInfo = new ShapeAttribute(typeof(JOB_NETWORK_MEASUREMENT_INFO));
        public static readonly ShapeAttribute TsDRTargetOffset = new ShapeAttribute(typeof(JOB_DRTARGET_OFFSET));
        
        /// <summary>
        /// No code outside this class can create an instance.
        /// </summary>
        private TsSetupDataAttributes()
        {
        }

    }
}
