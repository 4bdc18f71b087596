using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class JoystickArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The key used to hold the last joystick Horizontal Rotor speed value.
        /// </summary>
        public const string LastJoystickHSpeedKey = "LastJoystickHSpeedKey";
        /// <summary>
        /// The key used to hold the last joystick vertical Rotor speed value.
        /// </summary>
        public const string LastJoystickVSpeedKey = "LastJoystickVSpeedKey";



        /// <summary>
        /// Common argument settings used by all args defined within this class
        /// </summary>
        static ArgSettings m_DummyArgSettings;
        /// <summary>
        /// The last Horizontal Rotor speed used by the joystick.
        /// </summary>
        public static IntParam LastJoystickHSpeed;
        /// <summary>
        /// The last vertical rotor speed used by the joystick.
        /// </summary>
        public static IntParam LastJoystickVSpeed;

        public JoystickArgs()
        {
            AddParam(LastJoystickHSpeed);
            AddParam(LastJoystickVSpeed);
            AddDataType(SearchTargetArgs.SearchTimeOut, typeof(int));
            AddDataType(SearchTargetArgs.SaveSettingsOnly, typeof(bool));
        }

        static JoystickArgs()
        {
            ISettings[] allSettings = new ISettings[] 
			    {
				    AllSiteSettings.Instance
				};

            m_DummyArgSettings = new ArgSettings(allSettings, "DummyName");

            LastJoystickHSpeed = new IntParam("LastJoystickHSpeedKey", m_DummyArgSettings, 10);
            LastJoystickVSpeed = new IntParam("LastJoystickVSpeedKey", m_DummyArgSettings, 10);

        }
    }
}
