namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  using Brimeto.Notelib;
  using Brimeto.TELMELIX.Framework.Data;
  using Brimeto.TELMELIX.Framework.Settings;
  using Brimeto.TELMELIX.Framework.Workflow;

  /// <summary>
  /// Contains arguments specific to IConnectInstrument tasks.
  /// </summary>
  public class ConnectInstrumentArgs : BaseWorkflowArgs
  {
    #region public Constants

    /// <summary>
    /// String constant for the datatype name associated with the TaskLogger
    /// </summary>
    public const string TASK_LOGGER = "TaskLogger";
    #endregion

    #region Private Static Data Members

    /// <summary>
    /// Workflow arg settings for gps connect
    /// </summary>
    private static ArgSettings siteSettings;

    /// <summary>
    /// Workflow arg settings for tacheometer connect args.
    /// </summary>
    private static ArgSettings allSiteSettings;
    #endregion

    #region public Static Data Members

    /// <summary>
    /// Id Guid for the last connected instrument model.
    /// </summary>
    public static GuidParam LastInstrumentModel;

    /// <summary>
    /// Connection type i.e. TS1TS3 or BlueTooth
    /// </summary>
    public static IntParam LastConnectionTypeParam;

    /// <summary>
    /// Last radio channel used
    /// </summary>
    public static IntParam LastRadioChannel;

    /// <summary>
    /// Last network ID used
    /// </summary>
    public static IntParam LastNetworkID;

    /// <summary>
    /// Flag for last radio channel set
    /// </summary>
    public static BoolParam LastRadioChannelSet;

    /// <summary>
    /// Flag for last network ID set
    /// </summary>
    public static BoolParam LastNetworkIDSet;

    /// <summary>
    /// Name of the last connected device (TS3 or Phone)
    /// </summary>
    public static StringParam LastBtDeviceName;

    /// <summary>
    /// Address of the last connected device (TS3 or Phone)
    /// </summary>
    public static StringParam LastBtDeviceAddress;

    /// <summary>
    /// Pin code for the connected device
    /// </summary>
    public static StringParam LastBtDevicePin;

    /// <summary>
    /// This is set when the connection type has been changed via ChangeConnection()
    /// </summary>
    public static BoolParam HasLastConnectInfo;

    /// <summary>
    /// Height of antenna for the last connected instrument
    /// </summary>
    public static DoubleParam HAAdjust;
    #endregion

    #region Private Static Fields

    /// <summary>
    /// Connect Instrument Setting
    /// </summary>
    private static ArgSettings allSiteAndWOSettings;
    #endregion

    #region Public Static Fields

    /// <summary>
    /// Last EDM mode used for a Standing Shot
    /// </summary>
    public static IntParam StandingShotEdmMode;

    /// <summary>
    /// Last EDM mode used for a Walking Shot
    /// </summary>
    public static IntParam WalkingShotEdmMode;

    /// <summary>
    /// Last EDM mode used for a Vehicle Shot
    /// </summary>
    public static IntParam VehicleShotEdmMode;

    /// <summary>
    /// Last EDM mode used for DR Single Point Shot
    /// </summary>
    public static IntParam DrSingleShotEdmMode;

    /// <summary>
    /// Last tracklight for RCS1100 motors
    /// </summary>
    public static IntParam TracklightState;

    /// <summary>
    /// Curent timeout level for the ActivePlus freezing mode.
    /// </summary>
    public static IntParam ActivePlusFreezingModeTimeout;
    #endregion

    #region Public Properties

    /// <summary>
    /// The smart string of the last connected instrument's manufacturer
    /// </summary>
    public NLSmartString LastInstrumentBrand
    {get{return(NLSmartString)GetData("LastInstrumentBrand");}set{SetData("LastInstrumentBrand",value);}}



    /// <summary>
    /// Provides the last connected instrument's connection type.
    /// </summary>
    public static TSConnectionTypes LastConnectionType
    {get{if(LastConnectionTypeParam.IntValue < 3)return(TSConnectionTypes)LastConnectionTypeParam.IntValue;return(TSConnectionTypes)LastConnectionTypeParam.DefaultIntValue;}}
    #endregion

    #region public Methods
    /// <summary>
    /// Default Constructor
    /// </summary>
    public ConnectInstrumentArgs()
    {AddParam(ConnectGPSArgs.LastConnectionGps);AddParam(LastInstrumentModel);AddParam(LastConnectionTypeParam);AddParam(LastRadioChannel);AddParam(LastRadioChannelSet);AddParam(LastNetworkID);AddParam(LastNetworkIDSet);AddParam(LastBtDeviceName);AddParam(LastBtDeviceAddress);AddParam(LastBtDevicePin);AddParam(HasLastConnectInfo);AddParam(HAAdjust);AddParam(StandingShotEdmMode);AddParam(WalkingShotEdmMode);AddParam(VehicleShotEdmMode);AddParam(DrSingleShotEdmMode);AddParam(TracklightState);AddParam(ActivePlusFreezingModeTimeout);AddParam(AtmosphericCorrectionsArgs.RawDataOutputEnabled);AddDataType("LastInstrumentBrand", typeof(NLSmartString));AddDataType(TASK_LOGGER, typeof(IGCTaskLogger));}
    #endregion

    #region Structure Initializers

    /// <summary>
    /// Static class constructor
    /// </summary>
    static ConnectInstrumentArgs()
    {siteSettings = new ArgSettings(new ISettings[1]{SiteSettings.Instance},"ConnectInstrumentArgs");allSiteSettings = new ArgSettings(new ISettings[1]{AllSiteSettings.Instance},"ConnectInstrumentArgs");LastInstrumentModel = new GuidParam("LastInstrumentModel", siteSettings);LastConnectionTypeParam = new IntParam("LastConnectionType", siteSettings, LastInstrumentModel);LastRadioChannel = new IntParam("LastRadioChannel", allSiteSettings);LastNetworkID = new IntParam("LastNetworkID", allSiteSettings);LastRadioChannelSet = new BoolParam("LastRadioChannelSet", siteSettings, LastConnectionTypeParam);LastNetworkIDSet = new BoolParam("LastNetworkIDSet", siteSettings, LastConnectionTypeParam);LastBtDeviceName = new StringParam("LastBtDeviceName", siteSettings, LastConnectionTypeParam);LastBtDeviceAddress = new StringParam("LastBtDeviceAddress", siteSettings, LastConnectionTypeParam);LastBtDevicePin = new StringParam("LastBtDevicePin", siteSettings, "1234", LastConnectionTypeParam);HasLastConnectInfo = new BoolParam("HasLastConnectInfo", siteSettings, false);HAAdjust = new DoubleParam("HAAdjust", allSiteSettings, 0.0);allSiteAndWOSettings = new ArgSettings(new ISettings[2]{AllSiteSettings.Instance,WOSettings.Instance},"ConnectInstrumentArgs");StandingShotEdmMode = new IntParam("StandingShotEdmMode", allSiteAndWOSettings, 1);WalkingShotEdmMode = new IntParam("WalkingShotEdmMode", allSiteAndWOSettings, 1);VehicleShotEdmMode = new IntParam("VehicleShotEdmMode", allSiteAndWOSettings, 1);DrSingleShotEdmMode = new IntParam("DrSingleShotEdmMode", allSiteAndWOSettings, 1);TracklightState = new IntParam("TracklightState", allSiteSettings, 0);ActivePlusFreezingModeTimeout = new IntParam("ActivePlusFreezingModeTimeout", siteSettings, 5);}
    #endregion
  }
}
