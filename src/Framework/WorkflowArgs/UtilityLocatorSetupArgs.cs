using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    #region UtilityLocatorSetupArgs

    /// <summary>
    /// This class holds the session args for utility locator setup
    /// It also handles the saving and recall of parameters from the 
    /// last session which one might want to reuse again
    /// </summary>
	public class UtilityLocatorSetupArgs : BaseWorkflowArgs
	{
        /// <summary>
        /// Argument settings for the Utility Locator session
        /// </summary>
        public const string UTILITY_LOCATOR_SETTINGS_GROUP = "UtilityLocatorSettings";

        /// <summary>
        /// Name of the argument that hold the Utility Locator device to use
        /// </summary>
        public const string DEVICE_PARAM = "UtilityLocatorDevice";

        /// <summary>
        /// Name of the argument that hold if and how to apply depth correction when measuring
        /// </summary>
        public const string APPLY_DEPTH_PARAM = "ApplyDepthCorrection";
        public const string USED_BT_UL_DEVICES = "UsedBtUtilityLocatorDevices";
        public const string LAST_USED_COM_PORT = "LastUsedComPort";
        public const string DEVICE_BRAND = "UtilityLocatorBrand";

        /// <summary>
        /// Holds the last used name of a Bluetooth device
        /// </summary>
        public static StringParam UsedBtUtiltiyLocatorDevices;
        /// <summary>
        /// Holds the name of the last Bluetooth device that was connected
        /// used for reconnection
        /// </summary>
        public static StringParam LastDeviceName;
        /// <summary>
        /// Holds the the last setting if depth correction should be applied or not
        /// </summary>
        public static BoolParam ApplyDepth;
        /// <summary>
        /// Holds the last used COM port settings
        /// </summary>
        public static IntParam LastUsedComPort;
        public static IntParam LastDeviceBrand;

        /// <summary>
        /// Construct a new Utility Locator setup argument object
        /// </summary>
        public UtilityLocatorSetupArgs()
        {
            AddParam(UsedBtUtiltiyLocatorDevices);
            AddParam(LastDeviceName);
            AddParam(ApplyDepth);
            AddParam(LastUsedComPort);
            AddParam(LastDeviceBrand);
        }

        private static ArgSettings m_settings;
        static UtilityLocatorSetupArgs()
        {
            ISettings[] allsourceSettings = new ISettings[] { AllSiteSettings.Instance };
            m_settings = new ArgSettings(allsourceSettings,UTILITY_LOCATOR_SETTINGS_GROUP);

            UsedBtUtiltiyLocatorDevices = new StringParam(USED_BT_UL_DEVICES, m_settings);
            LastDeviceName = new StringParam(DEVICE_PARAM, m_settings, "");
            ApplyDepth = new BoolParam(APPLY_DEPTH_PARAM, m_settings, true);
            LastUsedComPort = new IntParam(LAST_USED_COM_PORT, m_settings, 9);
            LastDeviceBrand = new IntParam(DEVICE_BRAND, m_settings, 0);
        }
	}
    #endregion UtilityLocatorSetupArgs

    #region ConnectUtilityLocatorArgs
    /// <summary>
    /// Holds the argument to this workflow. A session with arguments
    /// required to connect to a utility locator device
    /// </summary>
    public class ConnectUtilityLocatorArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Argument settings for the Utility Locator session
        /// </summary>
        public const string UTILITY_LOCATOR_SETTINGS_GROUP = "UtilityLocatorSettings";

        /// <summary>
        /// Name of the argument that hold the selected Utility Locator device to use
        /// </summary>
        public const string SELECTED_DEVICE = "SelectedBtUtilityLocator";
        public const string SELECTED_DEVICE_BT_ADDRESS = "SelectedDeviceBtAddress";

        /// <summary>
        /// Holds the name of the selected Bluetooth device
        /// </summary>
        public static StringParam SelectedBtUtilityLocator;
        public static StringParam SelectedDeviceBtAddress;

        public ConnectUtilityLocatorArgs()
        {
            AddParam(SelectedBtUtilityLocator);
            AddParam(SelectedDeviceBtAddress);
        }

        private static ArgSettings m_settings;

        static ConnectUtilityLocatorArgs()
        {
            ISettings[] allsourceSettings = new ISettings[] { AllSiteSettings.Instance };
            m_settings = new ArgSettings(allsourceSettings, UTILITY_LOCATOR_SETTINGS_GROUP);

            SelectedBtUtilityLocator = new StringParam(SELECTED_DEVICE, m_settings);
            SelectedDeviceBtAddress = new StringParam(SELECTED_DEVICE_BT_ADDRESS, m_settings);
        }
    }
    #endregion ConnectUtilityLocatorArgs
}
