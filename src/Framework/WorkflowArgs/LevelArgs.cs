using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class LevelArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The key used to hold the last level compensator enabled value.
        /// </summary>
        public const string LastLevelCompensatorEnabledKey = "LastLevelCompensatorEnabled";

        /// <summary>
        /// Common argument settings used by all args defined within this class
        /// </summary>
        static ArgSettings m_DummyArgSettings;

        /// <summary>
        /// The last state of the level compensator
        /// </summary>
        public static BoolParam LastLevelCompensatorEnabled;

        /// <summary>
        /// The last state of the LaserPlummet
        /// </summary>
        public static IntParam LastLaserPlummetState;

        public LevelArgs()
        {
            AddParam(LastLevelCompensatorEnabled);
            AddParam(LastLaserPlummetState);
        }

        static LevelArgs()
        {
            ISettings[] allSettings = new ISettings[] 
			    {
				    AllSiteSettings.Instance
				};

            m_DummyArgSettings = new ArgSettings(allSettings, "DummyName");

            LastLevelCompensatorEnabled = new BoolParam("LastLevelCompensatorEnabled", m_DummyArgSettings, false);
            LastLaserPlummetState = new IntParam("LastLaserPlummetStateKey", m_DummyArgSettings, (int)Position.PlummetStateSetting.Auto);

        }
    }
}
