using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class TapHoldStakeMarkingWorkflowArgs : BaseWorkflowArgs
    {
        private const string STAKE_REPORT_TITLE = "StakeReportTitle";
        private const string STAKED_POINT_NAME = "StakedPointName";

        protected static ArgSettings m_settings = null;
        public enum eTapHoldStakeReportType
        {
            StakePointReport = 0,
            StakeLineReport,
            StakeSurfaceReport,
            StakeRoadwaySurfaceReport,
            StakeCatchPointReport,
            StakeRoadwayFeatureReport,
            StakeSlopeReport,
            StakePlaneReport
        }
        /// <summary>
        /// Report Title: Optional - Text To be displayed as a Report Header or Title on a Report. Not Required.
        /// </summary>
        public NLSmartString StakeReportTitle
        {
            get { return (NLSmartString)GetData("StakeReportTitle"); }
            set { SetData("StakeReportTitle", value); }
        }

        /// <summary>
        /// Name of the point that the user has Staked;
        /// </summary>
        public NLSmartString StakedPointName
        {
            get { return (NLSmartString)GetData("StakedPointName"); }
            set { SetData("StakedPointName", value); }
        }

        /// <summary>
        /// Type of report to display once staking is completed.
        /// </summary>
        public const string STAKE_REPORT_TYPE = "StakeReportType";

        public TapHoldStakeMarkingWorkflowArgs()
            : base()
        {
            // Setup the data types
            AddDataType("StakeReportTitle", typeof(NLSmartString));
            AddDataType("StakeReportType", typeof(TapHoldStakeMarkingWorkflowArgs.eTapHoldStakeReportType));
            AddDataType("StakedPointName", typeof(NLSmartString));
        }

        static TapHoldStakeMarkingWorkflowArgs()
        {
            // Setup the settings information...
            ISettings[] settings = new ISettings[1];
            settings[0] = WOSettings.Instance;
            m_settings = new ArgSettings(settings, "Config.NonGeom.Args.TapHoldStakeMarking");
        }
    }
}
