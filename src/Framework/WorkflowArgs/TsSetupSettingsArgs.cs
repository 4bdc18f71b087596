using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Remember the last combination of tolerance settings for use between setup session  
    /// </summary>
    public class TsSetupSettingsArgs : BaseWorkflowArgs
    {
        private static ArgSettings m_settings;
        /// <summary>
        /// Last HA Tolerance saved after backsighting from setup session. Argument only
        /// </summary>
        public static DoubleParam LastSetupHTol;
        /// <summary>
        /// Last VA Tolerance saved after backsighting from setup session. Argument only
        /// </summary>
        public static DoubleParam LastSetupVTol;
        /// <summary>
        /// Last angle Tolerance saved after backsighting from setup session. Argument only
        /// </summary>
        public static DoubleParam LastSetupAngleTol;
        /// <summary>
        /// Whether to use last tolerance setting
        /// </summary>
        public static BoolParam LastToleranceSettingReady;

        /// <summary>
        /// Construct setup settings argument
        /// </summary>
        public TsSetupSettingsArgs()
        {
            AddParam(LastSetupHTol);
            AddParam(LastSetupVTol);
            AddParam(LastSetupAngleTol);
            AddParam(LastToleranceSettingReady);
        }

        static TsSetupSettingsArgs()
        {
            ISettings[] allsourceSettings = new ISettings[] { SiteSettings.Instance };
            m_settings = new ArgSettings(allsourceSettings,Brimeto.TELMELIX.Framework.TSProcess.SettingGroup.TS_SETUP_GROUP);

            LastSetupHTol = new DoubleParam("LastSetupHTol", m_settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
            LastSetupVTol = new DoubleParam("LastSetupVTol", m_settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            LastSetupAngleTol = new DoubleParam("LastSetupAngleTol", m_settings, 2.42406840554768e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));
            LastToleranceSettingReady = new BoolParam("LastToleranceSettingReady", null, false);
        }
    }
}
