using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Arguments passed to the Adjust Control point
    /// </summary>
    public class ControlPointArgs : BaseWorkflowArgs
    {

        #region Data constants
        /// <summary>
        /// The data constants.
        /// </summary>
        public const string selectedPt = "SelectedPoint";
        public const string measuredPt = "MeasuredPoint";
        public const string moveBase = "IsMoveBase";
        public const string logDeltas = "LogDeltas";
        public const string useAverageMode = "UseAverageMode";
        public const string IsFirstPointMeasured = "IsFirstPointMeasured";
        public const string IsBenchMyRover = "IsBenchMyRover";
        public const string NeedBackButton = "NeedBackButton";
        #endregion

        #region Settings
        /// <summary>
        /// The argument settings
        /// </summary>
        private static ArgSettings argSettings;
        #endregion

        #region Parameter Constants
        /// <summary>
        /// Name of the point occupied.
        /// </summary>
        public static StringParam LastCtrlPointName;
        /// <summary>
        /// Code of the point occupied.
        /// </summary>
        public static StringParam LastCtrlPointCode;
        /// <summary>
        /// Latitude of User Entered Base
        /// </summary>
        public static DoubleParam MoveBaseLat;
        /// <summary>
        /// Longitude of User Entered Base
        /// </summary>
        public static DoubleParam MoveBaseLng;
        /// <summary>
        /// Height of User Entered Base
        /// </summary>
        public static DoubleParam MoveBaseHt;
        /// <summary>
        /// Check point result
        /// </summary>
        public static BoolParam CheckAnotherPt;
        /// <summary>
        /// Out of tolerance option indicator.
        /// </summary>
        public static IntParam OutOfToleranceOption;
        /// <summary>
        /// Bool value to indicator whether existing point is being surveyed.
        /// </summary>
        public static BoolParam ExistingPoint;
        /// <summary>
        /// True if this is a station setup point. False otherwise.
        /// </summary>
        public static BoolParam StationSetup;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance of ControlPointArgs
        /// </summary>
        public ControlPointArgs()
        {
            #region Add Parameters

            AddParam(LastCtrlPointName);
            AddParam(LastCtrlPointCode);
            AddParam(MoveBaseLat);
            AddParam(MoveBaseLng);
            AddParam(MoveBaseHt);

            AddParam(CheckAnotherPt);
            AddParam(OutOfToleranceOption);
            AddParam(ExistingPoint);
            AddParam(StationSetup);

            AddDataType("MeasuredPoint", typeof(NLLocation));
            AddDataType("BaseLine", typeof(NLLocation));
            AddDataType("IsMoveBase", typeof(bool));
            AddDataType(ReportGroupItem.DataType, typeof(ReportGroupItem));
            AddDataType("LogDeltas", typeof(bool));
            AddDataType("UseAverageMode", typeof(bool));
            AddDataType("IsFirstPointMeasured", typeof(bool));
            AddDataType("IsBenchMyRover", typeof(bool));
            #endregion

        }
        #endregion

        #region Arguments Section Name
        static ControlPointArgs()
        {
            // Set the ARGS section name
            argSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, SettingCommonConstants.ControlPointArgsSection);

            // Parameters
            LastCtrlPointName = new StringParam("LastCtrlPointName", argSettings);
            LastCtrlPointCode = new StringParam("LastCtrlPointCode", argSettings);

            MoveBaseLat = new DoubleParam("MoveBaseLat", argSettings);
            MoveBaseLng = new DoubleParam("MoveBaseLng", argSettings);
            MoveBaseHt = new DoubleParam("MoveBaseHt", argSettings);



            CheckAnotherPt = new BoolParam("CheckAnotherPt", argSettings);
            OutOfToleranceOption = new IntParam("OutOfToleranceOption", argSettings);
            ExistingPoint = new BoolParam("ExistingPoint", argSettings, false); // Set to false by default
            StationSetup = new BoolParam("StationSetup", argSettings, false); // Set to false by default

        }
        #endregion
    }
}
