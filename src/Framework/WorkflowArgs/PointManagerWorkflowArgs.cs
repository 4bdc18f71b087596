/*
 * Declares the keys and types that a point manager workflow exchanges: seven typed data slots
 * registered by key through AddDataType, and four boolean parameters. The parameters are static
 * and created once when the type initializes. Each constructor registers those same objects, so
 * every instance shares them.
 */
#region

using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class PointManagerWorkflowArgs : BaseWorkflowArgs
    {
        public const string POINT_MANAGER = "PointManager";
        public const string CONTROL_POINTS_ONLY = "ControlPointsOnly";
        public const string ACCESS_FROM_TAP_HOLD = "AccessFromTapHold";
        public const string SHOW_POINTINFO_FIRST = "ShowPointInfoFirst";
        public const string EDITED_POINT_FXL_ATTRIBUTE = "EditedPointFxlAttribute";
        public const string FXL_CODE_UPDATED = "FXLCodeUpdated";
        public const string STAKED_POINT = "StakedPoint";
        public const string MEASURE_LINE_POINTS = "MeasureLinePoints";
        public const string OFFSET_REF_LINE = "OffsetRefLine";
        public const string STAKEOUT_LINE = "StakeoutLine";
        public const string UPDATE_COVERAGE_MAP = "UpdateCoverageMap";

        //parameters
        public static BoolParam ControlPointsOnly = new BoolParam(CONTROL_POINTS_ONLY, null, false);
        public static BoolParam FXLCodeUpdated = new BoolParam(FXL_CODE_UPDATED, null, false);
        public static BoolParam AccessFromTapHold = new BoolParam(ACCESS_FROM_TAP_HOLD, null, false);
        public static BoolParam ShowPointInfoFirst = new BoolParam(SHOW_POINTINFO_FIRST, null, false);
        
        public PointManagerWorkflowArgs()
        {
            AddDataType(POINT_MANAGER, typeof (IPointManager));
            AddDataType(MEASURE_LINE_POINTS, typeof (List<IGCPoint>));
            AddDataType(STAKED_POINT, typeof (IGCPoint));
            AddDataType(EDITED_POINT_FXL_ATTRIBUTE, typeof (FxlCodeAttribute));
            // UpdateCoverageMap is a bool data slot rather than a BoolParam, so it sits among the
            // data types and not the parameters.
            AddDataType(UPDATE_COVERAGE_MAP, typeof(bool));
            // Two separate keys share the IGCPolyline type, so callers must use the key, not the
            // type, to tell the offset reference line from the stakeout line.
            AddDataType(OFFSET_REF_LINE, typeof(IGCPolyline));
            AddDataType(STAKEOUT_LINE, typeof(IGCPolyline));

            AddParam(ControlPointsOnly);
            AddParam(FXLCodeUpdated);
            AddParam(AccessFromTapHold);
            AddParam(ShowPointInfoFirst);
        }
    }
}
