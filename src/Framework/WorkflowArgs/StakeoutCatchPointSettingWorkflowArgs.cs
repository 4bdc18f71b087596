using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class StakeoutCatchPointSettingWorkflowArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Stake method type.
        /// </summary>
        public enum StakeType
        {
            SingleStake,
            DualStake,
            BatterRailStake
        }

        /// <summary>
        /// batter rail measurement mode.
        /// </summary>
        public enum TravelerType
        {
            Vertical,
            Perpendicular
        }

        /// <summary>
        /// Settings storage for the stakeout catch point parameters.
        /// </summary>
        protected static ArgSettings m_settings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "StakeoutCPSetting");

        /// <summary>
        /// Vertical double formatter.
        /// </summary>
        public static IDoubleFormatter VFormatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE);

        /// <summary>
        /// Horizontal double formatter.
        /// </summary>
        public static IDoubleFormatter HFormatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);

        /// <summary>
        /// Parameter for Single Vertical offset to nail.
        /// </summary>
        public static DoubleParam StakeCPSingleVOffsetToNail = new DoubleParam("StakeCPSingleVOffsetToNail", m_settings, 0, VFormatter);

        /// <summary>
        /// Parameter for Dual Vertical offset to nail.
        /// </summary>
        public static DoubleParam StakeCPDualVOffsetToNail = new DoubleParam("StakeCPDualVOffsetToNail", m_settings, 0, VFormatter);

        /// <summary>
        /// Parameter for dual stake lateral offset.
        /// </summary>
        public static DoubleParam StakeCPDualLateralOffset = new DoubleParam("StakeCPDualLateralOffset", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for rail width of the cutting rail.
        /// </summary>
        public static DoubleParam StakeCPBatterRailCutRailWidth = new DoubleParam("StakeCPBatterRailCutRailWidth", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for cutting rail inner offset.
        /// </summary>
        public static DoubleParam StakeCPBatterRailCutInnerOffset = new DoubleParam("StakeCPBatterRailCutInnerOffset", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for rail width of the filling rail.
        /// </summary>
        public static DoubleParam StakeCPBatterRailFillRailWidth = new DoubleParam("StakeCPBatterRailFillRailWidth", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for filling rail inner offset.
        /// </summary>
        public static DoubleParam StakeCPBatterRailFillInnerOffset = new DoubleParam("StakeCPBatterRailFillInnerOffset", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for traveler length.
        /// </summary>
        public static DoubleParam StakeCPBatterRailTravelerLen = new DoubleParam("StakeCPBatterRailTravelerLen", m_settings, 0, HFormatter);

        /// <summary>
        /// Parameter for traveler's type.
        /// </summary>
        public static IntParam StakeCPBatterRailTravelerType = new IntParam("StakeCPBatterRailTravelerType", m_settings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        /// <summary>
        /// Parameter for Stake Method.
        /// </summary>
        public static IntParam StakeCPMethod = new IntParam("StakeCPMethod", m_settings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        /// <summary>
        /// Parameter for result of stakeout catch point, whether success or not.
        /// </summary>
        public static BoolParam StakeCPFeatureSuccess = new BoolParam("StakeCPFeatureSuccess", null, true);

        /// <summary>
        /// Observation parameter for selected stake method.
        /// </summary>
        public static IntParam SelectedCPMethod = new IntParam("SelectedCPMethod", null, 0);

        /// <summary>
        /// Observation parameter for selected batter rail measurement mode.
        /// </summary>
        public static IntParam SelectedCPBatterRailTravelerType = new IntParam("SelectedCPBatterRailTravelerType", null, 0);

        /// <summary>
        /// Data type for last catech point location.
        /// </summary>
        public static string STAKEOUT_CP_LASTLOC = FeatureNameStrings.LASTLOCAION;

        /// <summary>
        /// Data type for last catch point station point location.
        /// </summary>
        public static string STAKEOUT_CP_LASTSTATIONLOC = "STAKEOUT_CP_LASTSTATIONLOC";

        /// <summary>
        /// Data type for last top nail raw position.
        /// </summary>
        public static string STAKEOUT_CP_LASTRAWPOS = "STAKEOUT_CP_LASTRAWPOS";

        /// <summary>
        /// Data type for last component horizontal x-plane.
        /// </summary>
        public static string STAKEOUT_CP_LASTXPLANE = "STAKEOUT_CP_LASTXPLANE";

        /// <summary>
        /// Data type for last alignment.
        /// </summary>
        public static string STAKEOUT_CP_ALINGMENT = "STAKEOUT_CP_ALINGMENT";

        /// <summary>
        /// Data type for last top bar1.
        /// </summary>
        public static string STAKEOUT_CP_LASTTOPBAR1 = "STAKEOUT_CP_LASTTOPBAR1";

        /// <summary>
        /// Data type for last top bar2.
        /// </summary>
        public static string STAKEOUT_CP_LASTTOPBAR2 = "STAKEOUT_CP_LASTTOPBAR2";

        /// <summary>
        /// Data type for feature code rectype.
        /// </summary>
        public static string STAKEOUT_CP_RECTYPE = "STAKEOUT_CP_RECTYPE";

        /// <summary>
        /// Data type for feature code subrectype.
        /// </summary>
        public static string STAKEOUT_CP_SUBRECTYPE = "STAKEOUT_CP_SUBRECTYPE";

        /// <summary>
        /// Data type for existing point.
        /// </summary>
        public static string STAKEOUT_CP_EXISTING_POINT = "STAKEOUT_CP_EXISTING_POINT";

        /// <summary>
        /// Data type for corner small angle result.
        /// </summary>
        public static string STAKEOUT_CP_CORNER_SMALL_ANGLE = "STAKEOUT_CP_CORNER_SMALL_ANGLE";

        /// <summary>
        /// Data type for corner large angle result.
        /// </summary>
        public static string STAKEOUT_CP_CORNER_LARGE_ANGLE = "STAKEOUT_CP_CORNER_LARGE_ANGLE";

        /// <summary>
        /// Data type for log section result.
        /// </summary>
        public static string STAKEOUT_CP_LOG_SECTION = "STAKEOUT_CP_LOG_SECTION";

        public StakeoutCatchPointSettingWorkflowArgs()
        {
            AddParam(StakeCPSingleVOffsetToNail);
            AddParam(StakeCPDualVOffsetToNail);
            AddParam(StakeCPDualLateralOffset);
            AddParam(StakeCPBatterRailCutRailWidth);
            AddParam(StakeCPBatterRailCutInnerOffset);
            AddParam(StakeCPBatterRailFillRailWidth);
            AddParam(StakeCPBatterRailFillInnerOffset);
            AddParam(StakeCPBatterRailTravelerLen);
            AddParam(StakeCPBatterRailTravelerType);
            AddParam(StakeCPMethod);
            AddParam(StakeCPFeatureSuccess);

            AddParam(SelectedCPMethod);
            AddParam(SelectedCPBatterRailTravelerType);

            AddDataType(STAKEOUT_CP_LASTLOC, typeof(NLLocation));
            AddDataType(STAKEOUT_CP_LASTSTATIONLOC, typeof(StationPoint));
            AddDataType(STAKEOUT_CP_LASTRAWPOS, typeof(IDeviceData));
            AddDataType(STAKEOUT_CP_LASTXPLANE, typeof(IXSectionPlane));
            AddDataType(STAKEOUT_CP_ALINGMENT, typeof(IGCAlignment));
            AddDataType(STAKEOUT_CP_LASTTOPBAR1, typeof(StringParam));
            AddDataType(STAKEOUT_CP_LASTTOPBAR2, typeof(StringParam));
            AddDataType(STAKEOUT_CP_RECTYPE, typeof(jobPointRecType));
            AddDataType(STAKEOUT_CP_SUBRECTYPE, typeof(jobPointSubType));
            AddDataType(STAKEOUT_CP_EXISTING_POINT, typeof(IGCPoint));
            AddDataType(STAKEOUT_CP_LOG_SECTION, typeof(NLSmartString));
            AddDataType(STAKEOUT_CP_CORNER_SMALL_ANGLE, typeof(double));
            AddDataType(STAKEOUT_CP_CORNER_LARGE_ANGLE, typeof(double));
        }

        public static StakeType StakeMethod
        {
            get { return (StakeType)StakeCPMethod.IntValue; }
        }

    }
}
