using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Position;

using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;



namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.TELMELIX.Resources.Strings;

    /// <summary>
    /// The args passed around for taking a shot.  The HA, VA, SD values of the last manual shot
    /// are kept as parameters.
    /// </summary>
    public class ShotDataArgs : BaseWorkflowArgs
    {
        // raw values & pole height are now passed in the WorkflowContext
        public const string ShotData = "ShotData";
        public const string AngleOnlyShot = "AngleOnlyShot";
        public const string IgnoreRangeCheck = "IgnoreRangeCheck";
        public const string EnableRetry = "EnableRetry";
        public const string CancelEvent = "CancelEvent";
        public const string ShouldPlaySound = "ShouldPlaySound";

        private static readonly ArgSettings shotSettings;

        public static readonly DoubleParam LastManualHA;
        public static readonly DoubleParam LastManualVA;
        public static readonly DoubleParam LastManualSD;

        public ShotDataArgs()
        {
            this.AddParam(LastManualHA); // DE8502: setting these enables "manual shot" mode in CStreamlinedWorkflowBase mapping and taking resection shots (problem, it also causes descriptions to be lost D-20280)
            this.AddParam(LastManualVA);
            this.AddParam(LastManualSD);
            this.AddDataType(DataCollectionConstants.ShotData, typeof(TSShotData));
            this.AddDataType(DataCollectionConstants.IS_RESECTION, typeof(bool));
            this.AddDataType(AngleOnlyShot, typeof(bool));
            this.AddDataType(IgnoreRangeCheck, typeof(bool));
            this.AddDataType(DataCollectionConstants.CancelEvent, typeof(NLManualResetEvent));
            this.AddDataType(EnableRetry, typeof(bool), true);
		}

        static ShotDataArgs()
        {
            ISettings[] settingsArray1 = new ISettings[] { SiteSettings.Instance };
            shotSettings = new ArgSettings(settingsArray1, DataCollectionConstants.SHOT_SETTINGS);
            LastManualHA = new DoubleParam(DataCollectionConstants.SHOT_HA, shotSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));
            LastManualVA = new DoubleParam(DataCollectionConstants.SHOT_VA, shotSettings, 1.5707963267948966, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VA));
            LastManualSD = new DoubleParam(DataCollectionConstants.SHOT_SD, shotSettings, 10.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        }
    }
}
