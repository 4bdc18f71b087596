/*
 * Holds the settings for a manhole inspection as named values in the base workflow argument store.
 * The constructor registers each key with the type its value should have through AddDataType, and
 * values are then read and written with the base-class GetData and SetData under the same key.
 * Most keys are public constants that callers use directly. The check point and internal GPS flag
 * use private keys and are reached only through typed properties. CenterDesignPoint is derived
 * from the stored check point rather than stored itself.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class ManholeInspectionSettingsArgs : BaseWorkflowArgs
    {
        #region Constants
        /// <summary>
        /// Each key string names one stored value, and the value kept under it should match the
        /// type registered for that key in the constructor.
        /// </summary>
        public const string INSTRUMENT_LOC = "InstrumentLocation";
        public const string MANHOLE_TYPE = "ManholeType";
        public const string MEASUREMENT_TYPE = "MeasurementType";
        public const string CENTER_POINT_TOLERANCE = "CenterPointTolerance";
        public const string RADIUS = "Radius";
        public const string RADIUS_TOLERANCE = "RadiusTolerance";
        public const string COVER_RADIUS = "CoverRadius";
        public const string COVER_RADIUS_TOLERANCE = "CoverRadiusTolerance";
        public const string WIDTH = "Width";
        public const string LENGTH = "Length";
        public const string ORIENTATION = "Orientation";
        public const string MEASURED_CENTER_LOC = "MeasuredCenterLocation";
        public const string MEASURED_COVER_CENTER_LOC = "MeasuredCoverCenterLoc";
        public const string MEASURED_COVER_ELEVATION = "MeasuredCoverElevation";
        public const string COVER_CENTER_DISTANCE = "CoverCenterDistance";
        public const string COVER_BEARING_ORIENTATION = "CoverBearingOrientation";
        /// <summary>
        /// These two keys are private, so callers read and write these values only through the
        /// CheckPoint and IsInternalGps properties.
        /// </summary>
        private const string CHECKPOINT = "CheckPoint";
        private const string IS_INTERNAL_GPS = "IsInternalGPS";
        public const string DISPLAY_POINTS = "DisplayPoints";
        #endregion
        #region Enumerations
        /// <summary>
        /// The explicit numbers fix each member's integer value, so reordering the members does not
        /// change those values.
        /// </summary>
        public enum ManholeType
        {
            Concentric = 0, Eccentric = 1, BoxConcentric = 2, BoxEccentric = 3
        }
        public enum MeasurementType
        {
            Cover = 0, OuterEdge = 1, Floor = 2
        }
        #endregion
        #region Auto Properties
        public IGCCheckPoint CheckPoint
        {
            get
            {
                // The cast throws InvalidCastException if a value of another type was stored under
                // this key, and it passes null through.
                return (IGCCheckPoint)GetData(CHECKPOINT);
            }
            set
            {
                SetData(CHECKPOINT, value);
            }
        }
        public IGCPoint CenterDesignPoint
        {
            get
            {
                // This is read on each access from the current CheckPoint, so it throws
                // NullReferenceException when no check point has been set.
                return CheckPoint.DesignPoint;
            }
        }
        public bool IsInternalGps
        {
            get
            {
                // Unboxing to bool throws if the stored value is null, so this flag must be set
                // before it is read.
                return (bool)GetData(IS_INTERNAL_GPS);
            }
            set
            {
                SetData(IS_INTERNAL_GPS, value);
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Every key used by this class is registered here with its value type, including the two
        /// private keys behind the properties.
        /// </summary>
        public ManholeInspectionSettingsArgs()
        {
            AddDataType( MANHOLE_TYPE, typeof(ManholeType));
            AddDataType(MEASUREMENT_TYPE, typeof(MeasurementType));
            AddDataType(CENTER_POINT_TOLERANCE, typeof(double));
            AddDataType(RADIUS, typeof(double));
            AddDataType(RADIUS_TOLERANCE, typeof(double));
            AddDataType(COVER_RADIUS, typeof(double));
            AddDataType(COVER_RADIUS_TOLERANCE, typeof(double));
            AddDataType(WIDTH, typeof(double));
            AddDataType(LENGTH, typeof(double));
            AddDataType(ORIENTATION, typeof(double));
            // Three of the keys hold an NLLocation: the measured center, the measured cover center
            // and the instrument location.
            AddDataType(MEASURED_CENTER_LOC, typeof(NLLocation));
            AddDataType(MEASURED_COVER_CENTER_LOC, typeof(NLLocation));
            AddDataType(MEASURED_COVER_ELEVATION, typeof(double));
            // The display points are registered as a whole list of IGCPoint values under one key.
            AddDataType(DISPLAY_POINTS, typeof(List<IGCPoint>));
            AddDataType(INSTRUMENT_LOC, typeof(NLLocation));
            AddDataType(COVER_CENTER_DISTANCE, typeof(double));
            AddDataType(COVER_BEARING_ORIENTATION, typeof(double));
            AddDataType(CHECKPOINT, typeof(IGCCheckPoint));
            AddDataType(IS_INTERNAL_GPS, typeof(bool));
        }
        #endregion
    }
}
