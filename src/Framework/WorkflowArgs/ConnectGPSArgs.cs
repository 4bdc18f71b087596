using System;

using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Resources.Strings;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Workflow arg to control connecting to the GPS Engine
    /// </summary>
    public class ConnectGPSArgs : BaseWorkflowArgs
    {
        // Settings store for the site-specific params
        private static ArgSettings siteArgSettings;

        // Settings store for the params shared by all sites
        private static ArgSettings allSiteArgSettings;

        // Name of the param args
        public static BoolParam LastConnectionGps;
        public static IntParam LastSetupMode;
        public static IntParam LastConnectionType;
        public static IntParam LastGCSBladeType;
        public static StringParam LastLogFile;

        public static IntParam LastBaseConnectionType;
        public static StringParam LastReceiverName;
        public static StringParam LastReceiverType;
        public static StringParam LastBtDeviceName;
        public static StringParam LastBtDeviceAddress;
        public static BoolParam LastBtDeviceIsConnected;

        public static IntParam LastBaseReceiverModel;
        public static StringParam LastBaseReceiverName;
        public static StringParam LastBaseBtDeviceName;
        public static StringParam LastBaseBtDeviceAddress;
        public static BoolParam LastBaseBtDeviceIsConnected;

        public static BoolParam LastIsExternalAntenna;
        public static BoolParam LastBaseIsExternalAntenna;

        public static BoolParam LastUseQuickRelease;
        public static BoolParam LastUsePoleMount;

        // The correction method last used, include GPS, Wifi Rfc, Cellular etc
        public static IntParam LastCorrectionMethod;

        // The correction type last used, include GPS/Glonass
        public static IntParam LastCorrectionType;

        // The correction method last used for base, include GPS, Wifi Rfc, Cellular etc
        public static IntParam LastBaseCorrectionMethod;

        // If the external 900MHZ radio is being used
        public static BoolParam LastRadio900Mhz;
        public static BoolParam LastRadio900IP;

        // The last radio network setting
        public static IntParam LastRadioNetwork;

        // The last radio channel setting
        public static IntParam LastRadioChannel;
        public static IntParam LastControllerRadioNetwork;
        public static IntParam LastControllerRadioChannel;
        public static StringParam LastRadioFrequency;

        public static BoolParam LastBaseRadio900Mhz;
        public static BoolParam LastBaseRadio900IP;

        // The last base radio network setting
        public static IntParam LastBaseRadioNetwork;

        // The last base radio channel setting
        public static IntParam LastBaseRadioChannel;

        // The connected wifi network setting
        public static StringParam LastConnectedWifiNetwork;

        // The connected wifi base index
        public static IntParam LastConnectedWifiBaseIndex;
        public static StringParam LastBaseRadioFrequency;

        // Last base name when we want to keep base name
        public static StringParam LastBaseName;

        // The base name received from the GPS engine
        public static StringParam ReceivedBaseName;

        // The base Latitude received from the GPS engine
        public static DoubleParam ReceivedBaseLatitude;

        // The base Longitude received from the GPS engine
        public static DoubleParam ReceivedBaseLongitude;

        // The base Height received from the GPS engine
        public static DoubleParam ReceivedBaseHeight;

        /// <summary>
        /// The Antenna Type last used
        /// </summary>
        public static IntParam LastAntennaType;

        ///<summary>
        ///The Antenna Height last used
        ///</summary>
        public static DoubleParam LastAntennaHeight;

        #region Last VRS Server Parameters
        /// <summary>
        /// The last server address.
        /// </summary>
        public static StringParam LastServerAddress;

        /// <summary>
        /// The last port number.
        /// </summary>
        public static IntParam LastPortNumber;

        /// <summary>
        /// The last username.
        /// </summary>
        public static StringParam LastServerUsername;

        /// <summary>
        /// The last password.
        /// </summary>
        public static StringParam LastServerPassword;

        /// <summary>
        /// Flag, true if the server settings have been confirmed by a connection.
        /// </summary>
        public static BoolParam LastServerIsConfirmed;

        /// <summary>
        /// This is the last selected correction Stream
        /// </summary>
        public static StringParam LastCorrectionStream;

        /// <summary>
        /// Flag, true if the user has selected direct connection to VRS Stream.
        /// </summary>
        public static BoolParam LastIsDirectConnectStream;
        public static IntParam LastStreamIndex;
        public static BoolParam LastStreamVrs;
        public static BoolParam LastStreamFee;
        public static StringParam LastStreamDescription;
        public static StringParam LastSNM910Apn;
        public static IntParam LastSNM910Cid;
        public static StringParam LastSNM910Username;
        public static StringParam LastSNM910Password;
        #endregion //#region Last VRS Server Parameters

        #region Last Bt Device Parameters
        /// <summary>
        /// Last bt radio name
        /// </summary>
        public static StringParam LastBtRadioName;
        public static StringParam LastBtRadioAddress;

        /// <summary>
        /// Flag, true if the user has selected direct connection to scanned Radios.
        /// </summary>
        public static BoolParam TempConnectedToBtRadio;
        public static IntParam TempBtRadioPort;
        public static StringParam TempBtRadioId;
        public static StringParam TempBtRadioDeviceName;

        public static StringParam LastBaseBtRadioName;
        public static StringParam LastBaseBtRadioAddress;

        /// <summary>
        /// Last device id
        /// </summary>
        public static StringParam LastDeviceId;
        public static BoolParam HasDeviceInfo;
        public static StringParam LastIbssBaseName;

        /// <summary>
        /// Last base device id
        /// </summary>
        public static StringParam LastBaseDeviceId;
        public static BoolParam HasBaseDeviceInfo;
        public static StringParam LastBaseIbssBaseName;
        #endregion //#region Last Bt Device Parameters

        public static IntParam LastRadioPort;
        public static IntParam LastRadioBaudRate;
        public static IntParam LastOverAirBaudRate;

        public static IntParam LastBaseRadioPort;
        public static IntParam LastBaseRadioBaudRate;
        public static IntParam LastBaseOverAirBaudRate;

        #region Autonomous and Base RTK related parameter
        //Last OMNISTAR Init setting to store and load if the engine fails
        public static IntParam LastOmnistarInitOption; // NONE, HP, VBS, XP
        //Last rtx init setting to store and load if the engine fails
        public static IntParam LastRtxInitOption; // NONE, RTX, RTX_FAST
        public static DoubleParam LastGpsHorzPrecision;
        public static DoubleParam LastGpsVertPrecision;
        #endregion //#region Autonomous and Base RTK related parameter

        #region position seeding used when reset cors engine
        /// <summary>
        /// The last position's latitude
        /// </summary>
        public static DoubleParam LastSeedingLatitude;

        /// <summary>
        /// The last position's longitude
        /// </summary>
        public static DoubleParam LastSeedingLongitude;
        /// <summary>
        /// The last position's height
        /// </summary>
        public static DoubleParam LastSeedingHeight;

        /// <summary>
        /// The last position's sigma north
        /// </summary>
        public static DoubleParam LastSeedingSigmaNorth;

        /// <summary>
        /// The last position's sigma east
        /// </summary>
        public static DoubleParam LastSeedingSigmaEast;

        /// <summary>
        /// The last position's sigma up
        /// </summary>
        public static DoubleParam LastSeedingSigmaUp;
        #endregion

        #region PacCrest related
        // Use the PAC CREST protocol (for rover)
        public static BoolParam LastRadioPacCrest;

        // Use the PAC CREST protocol (for base)
        public static BoolParam LastBaseRadioPacCrest;

        #endregion //#region PacCrest related

        public static StringParam LastKnownPoint;
        /// <summary>
        /// Last base location option, defaul is empty
        /// </summary>
        public static IntParam LastBaseLocationOption;
        /// <summary>
        /// The last point name used
        /// </summary>
        public static StringParam LastBasePointName;

        /// <summary>
        /// The last point code used
        /// </summary>
        public static StringParam LastBasePointCode;
        /// <summary>
        /// The last b ase northing
        /// </summary>
        public static DoubleParam LastBaseNorthing;

        /// <summary>
        /// The last base easting
        /// </summary>
        public static DoubleParam LastBaseEasting;

        /// <summary>
        /// The last base elevation
        /// </summary>
        public static DoubleParam LastBaseElevation;

        /// <summary>
        /// The last base Latitude
        /// </summary>
        public static DoubleParam LastBaseLatitude;

        /// <summary>
        /// The last base Longitude
        /// </summary>
        public static DoubleParam LastBaseLongitude;

        /// <summary>
        /// The last base Height
        /// </summary>
        public static DoubleParam LastBaseHeight;

        /// <summary>
        /// The base antenna type last used
        /// </summary>
        public static IntParam LastBaseAntennaType;

        /// <summary>
        /// The base antenna height last used
        /// </summary>
        public static DoubleParam LastBaseAntennaHeight;
        public static DoubleParam LastBaseAntennaAPCHeight;
        /// <summary>
        /// The last base antenna measure method last used: S_SLANT, S_VERTICAL, D_VERTICAL: static slant, static vertical or driving 
        /// measured in DataSourceBoolDMIStationFactory
        /// </summary>
        public static StringParam LastBaseAntennaMeasureMethod;

        // Determines if the Base Station uses the radio or a modem to transmit the corrections
        public static BoolParam TransmitByRadio;

        // The number of bases, usually one is used, but in some project, 2+ bases or base + repeaters may be used
        public static IntParam NumOfBases;
        public static IntParam NumOfRepeaters;

        // The base index which asks for seting TRANSMITRADIO to enable which base/repeater can send correction
        public static IntParam BaseIndex;
        /// <summary>
        /// Always Change base info after connection, always false
        /// </summary>
        public static BoolParam ChangeBaseInfo;

        /// <summary>
        /// Re-init RTK Engine after connection
        /// </summary>
        public static BoolParam ReinitRtkEngine;

        /// <summary>
        /// Flag of base has infor is false. 
        /// </summary>
        public static BoolParam HasBaseInfo;


        // The last used port number for RoverComPort
        public static IntParam LastUsedComPort;

        // The last used port number for BaseComPort
        public static IntParam LastBaseUsedComPort;

        public static BoolParam MultipleBasesFound;
        public static IntParam SelectedBaseId;

        #region Static mode
        public static DoubleParam StaticModeHorzPrecision;

        public static DoubleParam StaticModeVertPrecision;

        public static IntParam StaticModeTime;
        #endregion

        #region RTK measurement related
        public static BoolParam DataLoggingEnabled;
        public static IntParam RecordingInterval;
        public static DoubleParam LastWalkingAntennaHeight;
        public static DoubleParam LastDrivingAntennaHeight;
        public static DoubleParam LastStaticAntennaHeight;
        #endregion


        public static BoolParam UseCMRx;
        public static BoolParam UseRTCM;
        #region WiFi Related
        public static StringParam WlanEncryptionKey;
        #endregion

        public static BoolParam ReceiverHasInternalRadio;

        /// <summary>
        /// this flag stores whether there's last base setup points in site file
        /// </summary>
        public static BoolParam HasLastBaseSetup;
        /// <summary>
        /// this flag stores whether there's last rover setup points in site file
        /// </summary>
        public static BoolParam HasLastRoverSetup;

        public static IntParam AutoBaseFlag;

        // PAC CREST Protocol definitions. 
        // values used in the workflow.
        public static IntParam PacCrestRadioProtocol;
        public static IntParam PacCrestRadioLinkSpeed;

        //The Internet option to connect to Receiver in BaseStation/ADVBaseStation
        public static IntParam BaseInternetOption;
        public static IntParam RoverInternetOption;

        #region Move Base
        public static StringParam LastMoveBasePointName;

        public static StringParam LastMoveBasePointCode;
        public static DoubleParam LastMoveBaseLatitude;

        public static DoubleParam LastMoveBaseLongitude;

        public static DoubleParam LastMoveBaseHeight;
        #endregion

        #region Static Slant HD settings
        public static IntParam LastStaticAntMethod;
        public static DoubleParam LastStaticSlopeHeight;
        #endregion

        #region Btavailable device names
        //used to filter the already connected bt devices for user selection
        public static StringParam UsedRoverBtDevices;
        public static StringParam UsedBaseBtDevices;
        #endregion

        #region select base settings
        //use this to store the selected base's index
        public static IntParam BaseStationIndex;
        #endregion

        #region Data Logging
        public static StringParam DataLoggingPointName;
        #endregion

        /// <summary>
        /// Flag to indicate if in static mode and it's a slope height observation
        /// </summary>
        public static BoolParam LastStaticIsSlopeHt;

        #region Moving base station setting
        public static DoubleParam NewBaseLat;
        public static DoubleParam NewBaseLng;
        public static DoubleParam NewBaseHt;
        public static DoubleParam NewBaseNorthing;
        public static DoubleParam NewBaseEasting;
        public static DoubleParam NewBaseElevation;
        #endregion

        /// <summary>
        /// Flag to indicate if we need to switch back to use the GPS antenna
        /// </summary>
        public static BoolParam WasUsingFakeGps;

        /// <summary>
        /// flag to indicate if base has the same rtcm option as rover
        /// </summary>
        public static BoolParam LastBaseHasRTCMOption;

        #region Additional constants used to pass values for other workflows
        public const string LAST_STATIC_SLOPE_HEIGHT = "LastStaticSlopeHeight";
        // the setup mode to reset
        public const string InitialSetupMode = "InitialSetupMode";

        // is it base setup/move mode for moving base station
        public const string IsMoveBase = "IsMoveBase";

        // the measuring mode to reset
        public const string GpsCurrentMeasureMode = "GpsCurrentMeasureMode";

        public const string DataLoggingFileName = "DataLoggingFileName";

        /// <summary>
        /// the selected point to seed cors engine
        /// </summary>
        public const string SelectedPoint = "SelectedPoint";

        /// <summary>
        ///  to decide if when changing from static, move base config, or data processing, should use old measuremode which has base setup config
        /// </summary>
        public const string BaseSetupLog = "BaseSetupLog";
        /// <summary>
        ///  to decide if when changing from static, move base config, or data processing, should use old measuremode which has rover setup config
        /// </summary>
        public const string RoverSetupLog = "RoverSetupLog";
        public const string VrsConnectionLog = "VrsConnectionLog";
        /// <summary>
        /// only used in Bench_My_Rover workflow
        /// </summary>
        public const string ChangeToMeasureButton = "ChangeToMeasureButton";

        /// <summary>
        /// when in static mode, this flag used for if antenna height is slope height
        /// </summary>
        public const string IsSlopeHeight = "IsSlopeHeight";

        /// <summary>
        /// When check the bt connection, if it's a clear channel, should be true
        /// </summary>
        public const string IsChannelClear = "IsChannelClear";

        /// <summary>
        /// if true, force bt scan using the two methods: quick scan and discoverable scan
        /// </summary>
        public const string ALLOW_BASE = "AllowBase";

        /// <summary>
        /// Overrides the current setting for UseQuickRelease
        /// </summary>
        public const string UseQuickRelease = "UseQuickRelease";
        /// <summary>
        /// Overrides the current setting for UsePoleMount
        /// </summary>
        public const string UsePoleMount = "UsePoleMount";
        public const string HIDE_LOG_FUNCTION = "HideLogFunction";
        public const string MeasuringDatumShift = "MeasuringDatumShift";

        public const string TASK_LOGGER = "TaskLogger";
       
        public const string IsUpdateBaseLocationWorkflow = "IsUpdateBaseLocationWorkflow";
        public const string CurrentBaseLocationFromRover = "CurrentBaseLocationFromRover";
            #endregion
        /// <summary>
        /// Determines if the current hardware GPS measurements exceed
        /// the established default accuracy
        /// </summary>
        /// <param name="bIsUsingNmea"></param>
        /// <param name="dHorz"></param>
        /// <param name="dVert"></param>
        /// <returns></returns>
        public static bool IsGpsPositionOutOfAccuracy(bool bIsUsingNmea, double dHorz,
            double dVert)
        {
            bool bRetVal = false;

            if (dHorz != DoubleZoneInfo.NoValue ||
                dVert != DoubleZoneInfo.NoValue)
            {
                if (dHorz > LastGpsHorzPrecision.DoubleValue ||
                    dVert > LastGpsVertPrecision.DoubleValue)
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }
            }
            else
            {
                if (!bIsUsingNmea)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// initialize the params
        /// </summary>
        public ConnectGPSArgs() :
            base()
        {
            AddParam(LastConnectionGps);
            AddParam(LastConnectionType);
            AddParam(LastReceiverName);
            AddParam(LastReceiverType);
            AddParam(LastBtDeviceName);
            AddParam(LastBtDeviceAddress);
            AddParam(LastBtDeviceIsConnected);
            AddParam(LastIsExternalAntenna);

            AddParam(LastCorrectionMethod);
            AddParam(LastCorrectionType);
            AddParam(LastRadio900Mhz);
            AddParam(LastRadio900IP);
            AddParam(LastRadioNetwork);
            AddParam(LastRadioChannel);
            AddParam(LastRadioFrequency);
            AddParam(LastBaseName);
            AddParam(LastAntennaType);

            AddParam(LastAntennaHeight);
            AddParam(ReceivedBaseName);
            AddParam(ReceivedBaseLatitude);
            AddParam(ReceivedBaseLongitude);
            AddParam(ReceivedBaseHeight);

            AddParam(LastServerAddress);
            AddParam(LastPortNumber);
            AddParam(LastServerUsername);
            AddParam(LastServerPassword);
            AddParam(LastServerIsConfirmed);
            AddParam(LastCorrectionStream);
            AddParam(LastIsDirectConnectStream);
            AddParam(LastStreamIndex);
            AddParam(LastStreamVrs);
            AddParam(LastStreamFee);
            AddParam(LastStreamDescription);
            AddParam(LastSNM910Apn);
            AddParam(LastSNM910Cid);
            AddParam(LastSNM910Username);
            AddParam(LastSNM910Password);
            //for new bluetooth device/radio/modem searching activity
            AddParam(LastBtRadioName);
            AddParam(LastBtRadioAddress);
            AddParam(TempConnectedToBtRadio);
            AddParam(TempBtRadioPort);
            AddParam(TempBtRadioId);
            AddParam(TempBtRadioDeviceName);
            AddParam(LastBaseBtRadioName);
            AddParam(LastBaseBtRadioAddress);
            AddParam(LastBaseBtDeviceIsConnected);
            AddParam(LastDeviceId);
            AddParam(HasDeviceInfo);
            AddParam(LastIbssBaseName);
            AddParam(LastRadioPort);
            AddParam(LastRadioBaudRate);
            AddParam(LastOverAirBaudRate);
            AddParam(LastBaseDeviceId);

            //GPS Bt data
            AddParam(HasBaseDeviceInfo);
            AddParam(LastBaseIbssBaseName);
            AddParam(LastBaseRadioPort);
            AddParam(LastBaseRadioBaudRate);
            AddParam(LastBaseOverAirBaudRate);
            AddParam(LastOmnistarInitOption);
            AddParam(LastRtxInitOption);
            AddParam(LastGpsHorzPrecision);
            AddParam(LastGpsVertPrecision);

            AddParam(LastSeedingLatitude);
            AddParam(LastSeedingLongitude);
            AddParam(LastSeedingHeight);
            AddParam(LastSeedingSigmaNorth);
            AddParam(LastSeedingSigmaEast);
            AddParam(LastSeedingSigmaUp);

            AddParam(LastRadioPacCrest);
            AddParam(LastBaseRadioPacCrest);

            AddParam(LastKnownPoint);

            AddParam(LastSetupMode);
            AddParam(LastBaseCorrectionMethod);
            AddParam(LastBaseLocationOption);
            AddParam(LastBasePointName);
            AddParam(LastBasePointCode);
            AddParam(LastBaseNorthing);
            AddParam(LastBaseEasting);
            AddParam(LastBaseElevation);
            AddParam(LastBaseLatitude);
            AddParam(LastBaseLongitude);
            AddParam(LastBaseHeight);
            AddParam(LastBaseAntennaType);
            AddParam(LastBaseAntennaHeight);
            AddParam(LastBaseAntennaAPCHeight);
            AddParam(LastBaseAntennaMeasureMethod);
            AddParam(NumOfRepeaters);
            AddParam(NumOfBases);
            AddParam(BaseIndex);
            AddParam(ChangeBaseInfo);
            AddParam(ReinitRtkEngine);
            AddParam(TransmitByRadio);
            AddParam(HasBaseInfo);
            AddParam(LastUsedComPort);
            AddParam(LastBaseUsedComPort);

            AddParam(LastBaseConnectionType);
            AddParam(LastBaseReceiverModel);
            AddParam(LastBaseReceiverName);
            AddParam(LastBaseBtDeviceName);
            AddParam(LastBaseBtDeviceAddress);
            AddParam(LastBaseIsExternalAntenna);
            AddParam(LastBaseRadio900Mhz);
            AddParam(LastBaseRadio900IP);
            AddParam(LastBaseRadioNetwork);
            AddParam(LastBaseRadioChannel);
            AddParam(LastBaseRadioFrequency);
            AddParam(MultipleBasesFound);
            AddParam(SelectedBaseId);
            //for static mode
            AddParam(StaticModeHorzPrecision);
            AddParam(StaticModeVertPrecision);
            AddParam(StaticModeTime);
            //for data logging
            AddParam(DataLoggingEnabled);
            AddParam(RecordingInterval);
            //for antenna height
            AddParam(LastWalkingAntennaHeight);
            AddParam(LastDrivingAntennaHeight);
            AddParam(LastStaticAntennaHeight);

            AddParam(LastConnectedWifiNetwork);
            AddParam(LastConnectedWifiBaseIndex);
            AddParam(UseCMRx);
            AddParam(UseRTCM);
            AddParam(WlanEncryptionKey);
            AddParam(ReceiverHasInternalRadio);
            AddParam(HasLastBaseSetup);
            AddParam(HasLastRoverSetup);
            AddParam(AutoBaseFlag);

            // PAC CREST Data
            AddParam(PacCrestRadioProtocol);
            AddParam(PacCrestRadioLinkSpeed);
            AddParam(BaseInternetOption);
            AddParam(RoverInternetOption);

            //Move Base Data
            AddParam(LastMoveBasePointName);
            AddParam(LastMoveBasePointCode);
            AddParam(LastMoveBaseLatitude);
            AddParam(LastMoveBaseLongitude);
            AddParam(LastMoveBaseHeight);

            AddParam(LastStaticAntMethod);
            AddParam(LastStaticSlopeHeight);
            AddParam(LastLogFile);
            AddParam(LastUseQuickRelease);
            AddParam(LastUsePoleMount);
            AddParam(UsedRoverBtDevices);
            AddParam(UsedBaseBtDevices);
            AddParam(LastControllerRadioNetwork);
            AddParam(LastControllerRadioChannel);

            AddParam(BaseStationIndex);
            AddParam(LastGCSBladeType);
            AddParam(DataLoggingPointName);
            AddParam(WirelessModeArgs.HasSetMode);
            AddParam(LastStaticIsSlopeHt);
            AddParam(NewBaseLat);
            AddParam(NewBaseLng);
            AddParam(NewBaseHt);
            AddParam(NewBaseNorthing);
            AddParam(NewBaseEasting);
            AddParam(NewBaseElevation);
            AddParam(WasUsingFakeGps);
            AddParam(BenchMyRoverArgs.DeltaNorthing);
            AddParam(BenchMyRoverArgs.DeltaEasting);
            AddParam(BenchMyRoverArgs.DeltaElevation);
            AddParam(LastBaseHasRTCMOption);

            // Add datatypes for data transfer outs. 
            AddDataType(InitialSetupMode, typeof(Int32));
            AddDataType(IsMoveBase, typeof(bool));
            AddDataType(GpsCurrentMeasureMode, typeof(MEASUREMODE));
            AddDataType(DataLoggingFileName, typeof(String));
            AddDataType(SelectedPoint, typeof(object));
            AddDataType(BaseSetupLog, typeof(ReportGroupItem));
            AddDataType(RoverSetupLog, typeof(ReportGroupItem));
            AddDataType(VrsConnectionLog, typeof(ReportGroupItem));
            AddDataType(ChangeToMeasureButton, typeof(bool));
            AddDataType(IsSlopeHeight, typeof(bool));
            AddDataType(IsChannelClear, typeof(bool));
            AddDataType(ALLOW_BASE, typeof(bool));
            AddDataType(UseQuickRelease, typeof(bool));
            AddDataType(UsePoleMount, typeof(bool));
            AddDataType(HIDE_LOG_FUNCTION, typeof(bool), false);
            AddDataType(MeasuringDatumShift, typeof(bool), false);
            SetData(ALLOW_BASE, true);
            AddDataType(TASK_LOGGER, typeof(IGCTaskLogger));
            AddDataType(IsUpdateBaseLocationWorkflow, typeof(bool));
            AddDataType(CurrentBaseLocationFromRover, typeof(Brimeto.Notelib.NLGeodeticLocation));
        }

        static ConnectGPSArgs()
        {
            siteArgSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "ConnectGPSArgs");
            allSiteArgSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "ConnectGPSArgs");

            #region Last Connection settings
            LastConnectionGps = new BoolParam(ArgsNames.LastConnectionToGps, allSiteArgSettings);
            LastSetupMode = new IntParam(ArgsNames.LastSetupMode, siteArgSettings, (int)ManualMode.Walking);
            LastConnectionType = new IntParam(ArgsNames.LastConnectionType, siteArgSettings, (int)ConnectionType.Mobile);
            LastGCSBladeType = new IntParam(ArgsNames.LastGCSBladeUsed, siteArgSettings, (int)GCSBladeType.Unknown);
            LastLogFile = new StringParam(ArgsNames.LastLogging, siteArgSettings);
            LastBaseConnectionType = new IntParam(ArgsNames.LastConnectionTypeBase, siteArgSettings, (int)ConnectionType.Mobile);
            #endregion

            #region Last Receiver settings
            LastReceiverName = new StringParam(ArgsNames.LastGpsHardwareName, siteArgSettings, LastConnectionType);
            // Note - the value returned from the receiver GetInformation is "R8", but when we ask
            // for a list of receivers we store the settings as model names ("SPS952"). But when
            // we go to connect again we need the Archer name. So we store both.
            LastReceiverType = new StringParam(ArgsNames.LastReceiverType, siteArgSettings, LastConnectionType);
            LastBtDeviceName = new StringParam(ArgsNames.LastConnectBtGpsDeviceName, siteArgSettings, LastConnectionType);
            LastBtDeviceAddress = new StringParam(ArgsNames.LastBtDeviceAddress, siteArgSettings, LastConnectionType);
            LastBtDeviceIsConnected = new BoolParam(ArgsNames.LastBtDeviceIsConnected, siteArgSettings, false, LastConnectionType);
            #endregion
            #region Last base Receiver settings - used for MoveBaseStationArgs
            LastBaseReceiverModel = new IntParam(ArgsNames.LastBaseReceiverModel, siteArgSettings, 0);
            LastBaseReceiverName = new StringParam(ArgsNames.LastGPSHardwareNameBase, siteArgSettings, LastBaseConnectionType);
            LastBaseBtDeviceName = new StringParam(ArgsNames.LastConnectBtGPSDeviceNameBase, siteArgSettings, LastBaseConnectionType);
            LastBaseBtDeviceAddress = new StringParam(ArgsNames.LastBtDeviceAddressBase, siteArgSettings, LastBaseConnectionType);
            LastBaseBtDeviceIsConnected = new BoolParam(ArgsNames.LastBtDeviceIsConnectedBase, siteArgSettings, false, LastBaseConnectionType);
            #endregion

            #region Antenna mount settings
            LastIsExternalAntenna = new BoolParam(ArgsNames.LastIsExternalAntenna, siteArgSettings,
                LastReceiverName, LastBtDeviceName);
            LastBaseIsExternalAntenna = new BoolParam(ArgsNames.LastBaseIsExternalAntenna, siteArgSettings,
                LastBaseReceiverName, LastBaseBtDeviceName);
            LastUseQuickRelease = new BoolParam(ArgsNames.LastUseQuickRelease, siteArgSettings, true, LastReceiverName);
            LastUsePoleMount = new BoolParam(ArgsNames.LastUsePoleMount, siteArgSettings, true, LastReceiverName);
            #endregion

            #region ConnectionGPS Argument
            // Provide a space for the config to set the correction method such
            // as built-in GPS, CDMA, RTC etc
            LastCorrectionMethod = new IntParam(ArgsNames.LastCorrectionMethod,
                siteArgSettings,
                    LastReceiverName, LastBtDeviceName, LastConnectionType);
            // Provide a space for the config to set the correction type such
            // as GPS/GLONASS
            LastCorrectionType = new IntParam(ArgsNames.LastCorrectionType,
                siteArgSettings,
                    LastCorrectionMethod);
            // The correction method used for the base
            LastBaseCorrectionMethod = new IntParam(ArgsNames.LastBaseCorrectionMethod,
                siteArgSettings,
                    LastBaseReceiverName, LastBaseBtDeviceName, LastBaseConnectionType);
            // Indicate if radio is 900Mhz internal or not
            LastRadio900Mhz = new BoolParam(ArgsNames.LastRadio900Mhz,
                siteArgSettings,
                LastCorrectionMethod, LastCorrectionType);
            // Used to record if the last connection has the external 900 radio.
            LastRadio900IP = new BoolParam(ArgsNames.LastRadio900IP,
                siteArgSettings,
                LastCorrectionMethod, LastCorrectionType);
            // Record the last radio network used for the external radio. This is used by
            // the Corrections>Select Base or from Utilities>Connecto GPS workflows.
            LastRadioNetwork = new IntParam(ArgsNames.LastRadioNetwork,
                siteArgSettings,
                LastRadio900Mhz, LastCorrectionMethod, LastCorrectionType);
            // Record teh last radio channel used for the external radio. This is used by
            // the Corrections>Select Base or from Utilities>Connecto GPS workflows.
            LastRadioChannel = new IntParam(ArgsNames.LastRadioChannel,
                siteArgSettings,
                LastRadio900Mhz, LastCorrectionMethod, LastCorrectionType);
            // Record the last base radio network used for the external radio.
            LastControllerRadioNetwork = new IntParam(ArgsNames.LastControllerRadioNetwork,
                siteArgSettings, 1);
            // Record the last base radio channel used for the external radio.
            LastControllerRadioChannel = new IntParam(ArgsNames.LastControllerRadioChannel,
                siteArgSettings, 77);
            // Record the last setting used for external radio radio freq
            LastRadioFrequency = new StringParam(ArgsNames.LastRadioFrequency,
                siteArgSettings,
                LastRadio900Mhz, LastCorrectionMethod, LastCorrectionType);
            LastBaseRadio900Mhz = new BoolParam(ArgsNames.LastBaseRadio900Mhz,
                siteArgSettings, LastBaseCorrectionMethod);
            LastBaseRadio900IP = new BoolParam(ArgsNames.LastBaseRadio900IP,
                siteArgSettings, LastBaseCorrectionMethod);
            // Record the last base/repeater radio network setting used for push to link/repeater mode.
            LastBaseRadioNetwork = new IntParam(ArgsNames.LastBaseRadioNetwork,
                siteArgSettings,
                LastBaseRadio900Mhz, LastBaseCorrectionMethod);
            // Record the last base/repeater radio channel setting used for push to link/repeater mode.
            LastBaseRadioChannel = new IntParam(ArgsNames.LastBaseRadioChannel,
                siteArgSettings,
                LastBaseRadio900Mhz, LastBaseCorrectionMethod);
            //For HALO connect to base when using RFC;
            LastConnectedWifiNetwork = new StringParam(ArgsNames.LastConnectedBaseStationTranspondedWifiNetwork,
                siteArgSettings,
                LastCorrectionMethod, LastCorrectionType);
            LastConnectedWifiBaseIndex = new IntParam(ArgsNames.LastConnectedBaseStationTranspondedWifiBaseIndex,
                siteArgSettings, 0);
            // Record the last base/repeater radio freq setting for push to link/repeater mode.
            LastBaseRadioFrequency = new StringParam(ArgsNames.LastBaseRadioFrequency,
                siteArgSettings,
                LastBaseRadio900Mhz, LastBaseCorrectionMethod);
            // Last base name when radio is involved.
            LastBaseName = new StringParam(ArgsNames.LastBaseName,
                siteArgSettings,
                LastRadioNetwork, LastRadioChannel, LastConnectedWifiNetwork);
            ReceivedBaseName = new StringParam(ArgsNames.ReceivedBaseName,
                siteArgSettings,
                LastRadioNetwork, LastRadioChannel);
            ReceivedBaseLatitude = new DoubleParam(ArgsNames.ReceivedBaseLatitude,
                siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LATITUDE),
                LastRadioNetwork, LastRadioChannel);
            ReceivedBaseLongitude = new DoubleParam(ArgsNames.ReceivedBaseLongitude,
                siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LONGITUDE),
                LastRadioNetwork, LastRadioChannel);
            ReceivedBaseHeight = new DoubleParam(ArgsNames.ReceivedBaseHeight,
                siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION),
                LastRadioNetwork, LastRadioChannel);
            // the antenna types, defines the different kinds of antenna office is using 
            LastAntennaType = new IntParam(ArgsNames.LastAntennaType,
                siteArgSettings, 0, LastCorrectionMethod);
            LastAntennaHeight = new DoubleParam(ArgsNames.LastAntennaHeight,
                siteArgSettings, 2.0,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE),
                LastAntennaType, LastUseQuickRelease, LastUsePoleMount);
            #endregion

            #region Last VRS Server settings
            LastServerAddress = new StringParam(ArgsNames.LastServerAddress, allSiteArgSettings);
            LastPortNumber = new IntParam(ArgsNames.LastPortNumber, allSiteArgSettings, 2101);
            LastServerUsername = new StringParam(ArgsNames.LastServerUsername, allSiteArgSettings);
            LastServerPassword = new StringParam(ArgsNames.LastServerPassword, allSiteArgSettings);
            LastServerIsConfirmed = new BoolParam(ArgsNames.LastServerIsConfirmed, allSiteArgSettings, false,
                LastServerAddress, LastCorrectionMethod);
            LastCorrectionStream = new StringParam(ArgsNames.LastCorrectionStream, siteArgSettings,
                LastServerIsConfirmed);
            LastIsDirectConnectStream = new BoolParam(ArgsNames.LastIsDirectConnectStream, siteArgSettings, false);
            LastStreamIndex = new IntParam(ArgsNames.LastStreamIndex, siteArgSettings, 0, LastServerIsConfirmed);
            LastStreamVrs = new BoolParam(ArgsNames.LastStreamVrs, siteArgSettings, LastServerIsConfirmed);
            LastStreamFee = new BoolParam(ArgsNames.LastStreamFee, siteArgSettings, LastServerIsConfirmed);
            LastStreamDescription = new StringParam(ArgsNames.LastStreamDescription, siteArgSettings,
                LastServerIsConfirmed);
            LastSNM910Apn = new StringParam(ArgsNames.LastSNM910Apn, siteArgSettings, LastBaseCorrectionMethod);
            LastSNM910Cid = new IntParam(ArgsNames.LastSNM910Cid, siteArgSettings, 2, LastBaseCorrectionMethod);
            LastSNM910Username = new StringParam(ArgsNames.LastSNM910Username, siteArgSettings,
                LastBaseCorrectionMethod);
            LastSNM910Password = new StringParam(ArgsNames.LastSNM910Password, siteArgSettings,
                LastBaseCorrectionMethod);
            #endregion

            #region GPS BT settings
            #region Nmea Connection Settings
            // we need to record last used gps finder related info to do new autoconnect/reconnect to save startup time
            // right now we do NOT provide this feature, because there's no deivce id provided in dlgonnection msg
            LastBtRadioName = new StringParam(ArgsNames.LastBtRadioName, siteArgSettings,
                LastCorrectionMethod);
            // we use DeviceId as the address now, later we might rename it as BtRadioAddress
            LastBtRadioAddress = new StringParam(ArgsNames.LastBtRadioAddress, siteArgSettings,
                LastCorrectionMethod);

            TempConnectedToBtRadio = new BoolParam(ArgsNames.ConnectedToBtRadio, null, false);
            TempBtRadioPort = new IntParam(ArgsNames.BtPort, null, 0);
            // we use Id as the serial number now
            TempBtRadioId = new StringParam(ArgsNames.LastBtRadioSerialNumber, null);
            TempBtRadioDeviceName = new StringParam(ArgsNames.BtDeviceName, null);

            LastBaseBtRadioName = new StringParam(ArgsNames.LastBaseBtRadioName, siteArgSettings,
                LastBaseCorrectionMethod);
            LastBaseBtRadioAddress = new StringParam(ArgsNames.LastBaseBtRadioAddress, siteArgSettings,
                LastBaseCorrectionMethod);

            LastDeviceId = new StringParam(ArgsNames.LastDeviceId, siteArgSettings,
                LastCorrectionMethod); // deviceId IBSS
            HasDeviceInfo = new BoolParam(ArgsNames.HasDeviceInfo, siteArgSettings,
                LastCorrectionMethod);
            LastIbssBaseName = new StringParam(ArgsNames.LastIbssBaseName, siteArgSettings,
                LastDeviceId, HasDeviceInfo); // IBSS name
            LastBaseDeviceId = new StringParam(ArgsNames.LastBaseDeviceId, siteArgSettings,
                LastBaseCorrectionMethod); // deviceId IBSS
            HasBaseDeviceInfo = new BoolParam(ArgsNames.HasBaseDeviceInfo, siteArgSettings,
                LastBaseCorrectionMethod);
            LastBaseIbssBaseName = new StringParam(ArgsNames.LastBaseIbssBaseName, siteArgSettings,
                LastBaseDeviceId, HasBaseDeviceInfo); // IBSS name
            LastRadioPort = new IntParam(ArgsNames.LastRadioPort, siteArgSettings,
                LastCorrectionMethod);
            LastRadioBaudRate = new IntParam(ArgsNames.LastRadioBaudRate, siteArgSettings,
                LastRadioPort);
            // overAir Rx baudrate only used for base OAR receiver (CG 910/810), not for rover
            LastOverAirBaudRate = new IntParam(ArgsNames.LastOverAirBaudRate, siteArgSettings,
                LastRadioPort); 
            LastBaseRadioPort = new IntParam(ArgsNames.LastBaseRadioPort, siteArgSettings,
                LastBaseCorrectionMethod);
            LastBaseRadioBaudRate = new IntParam(ArgsNames.LastBaseRadioBaudRate, siteArgSettings,
                LastBaseRadioPort);
            LastBaseOverAirBaudRate = new IntParam(ArgsNames.LastBaseOverAirBaudRate, siteArgSettings,
                LastBaseRadioPort); 
            #endregion
            #region gps initialization(omnistar, rtx, global)
            LastOmnistarInitOption = new IntParam(ArgsNames.LastOmnistarinitOption, siteArgSettings,
                LastCorrectionMethod);
            LastRtxInitOption = new IntParam(ArgsNames.LastRtxinitOption, siteArgSettings,
                LastCorrectionMethod);
            LastGpsHorzPrecision = new DoubleParam(ArgsNames.LastGpshprecision, siteArgSettings, 0.025,
                    Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE),
                    LastOmnistarInitOption);
            LastGpsVertPrecision = new DoubleParam(ArgsNames.LastGpsvprecision, siteArgSettings, 0.025,
                    Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE),
                    LastOmnistarInitOption);
            #endregion
            #region Position seeding, when failed when re-connect usng static measurement
            //part of the new seed engine workflow
            LastSeedingLatitude = new DoubleParam(ArgsNames.LastSeedingLatitude, siteArgSettings);
            LastSeedingLongitude = new DoubleParam(ArgsNames.LastSeedingLongitude, siteArgSettings);
            LastSeedingHeight = new DoubleParam(ArgsNames.LastSeedingHeight, siteArgSettings);
            LastSeedingSigmaNorth = new DoubleParam(ArgsNames.LastSeedingSigmaNorth, siteArgSettings);
            LastSeedingSigmaEast = new DoubleParam(ArgsNames.LastSeedingSigmaEast, siteArgSettings);
            LastSeedingSigmaUp = new DoubleParam(ArgsNames.LastSeedingSigmaUp, siteArgSettings);
            #endregion //#region Position seeding, when failed when re-connect usng static measurement
            #region pacCrest related
            //if rover is pac crest radio, true~ PAC CREST protocol is used, have to call COR2 init receiver
            //otherwise, no need to use COR2 init receiver - default should always be false
            LastRadioPacCrest = new BoolParam(ArgsNames.LastPacCrestRadioRequired, siteArgSettings,
                LastCorrectionMethod);
            //if base is pac crest radio, true~ PAC CREST protocol is used, have to call COR2 init receiver
            LastBaseRadioPacCrest = new BoolParam(ArgsNames.LastBaseRadioPacCrestRequired, siteArgSettings,
                LastBaseCorrectionMethod);
            #endregion //#region pacCrest related
            #region set base setting
            LastKnownPoint = new StringParam(ArgsNames.LastKnownPoint, siteArgSettings);
            LastBaseLocationOption = new IntParam(ArgsNames.LastBaseLocationOption, siteArgSettings, LastBaseCorrectionMethod);
            LastBasePointName = new StringParam(ArgsNames.LastBasePointName,
                siteArgSettings, LastBaseLocationOption);
            LastBasePointCode = new StringParam(ArgsNames.LastBasePointCode,
                siteArgSettings, LastBaseLocationOption);
            LastBaseNorthing = new DoubleParam(ArgsNames.LastBaseNorthing, siteArgSettings,
               Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_NORTHING),
               LastBaseLocationOption);
            LastBaseEasting = new DoubleParam(ArgsNames.LastBaseEasting, siteArgSettings,
               Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_EASTING),
               LastBaseLocationOption);
            LastBaseElevation = new DoubleParam(ArgsNames.LastBaseElevation, siteArgSettings,
               Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION),
               LastBaseLocationOption);
            LastBaseLatitude = new DoubleParam(ArgsNames.LastBaseLatitude, siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LATITUDE),
                LastBaseLocationOption);
            LastBaseLongitude = new DoubleParam(ArgsNames.LastBaseLongitude, siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LONGITUDE),
                LastBaseLocationOption);
            LastBaseHeight = new DoubleParam(ArgsNames.LastBaseHeight, siteArgSettings,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION),
                LastBaseLocationOption);
            // The base station antenna height measurement method for Static measurements
            LastBaseAntennaType = new IntParam(ArgsNames.LastBaseAntennaType, siteArgSettings,
                (int)AntennaType.ATT_HEMISPHERICAL, LastBasePointName);
            LastBaseAntennaHeight = new DoubleParam(ArgsNames.LastBaseAntennaHeight, siteArgSettings,
                0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE),
                LastBaseAntennaType, LastBaseLocationOption);
            LastBaseAntennaAPCHeight = new DoubleParam(ArgsNames.LastBaseAntennaAPCHeight, siteArgSettings,
                0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE),
                LastBaseAntennaType);
            LastBaseAntennaMeasureMethod = new StringParam(ArgsNames.LastBaseAntennaMeasureMethod, siteArgSettings, "", LastBaseAntennaType);
            // if Base Station uses transmits corrections we would like to remember which
            // method was used because BaseStation.NumOfBases is also used for
            // simultaneous multiple bases as well as repeaters.
            TransmitByRadio = new BoolParam(ArgsNames.TransmitByRadio, siteArgSettings, false,
                LastBaseDeviceId, HasBaseDeviceInfo, LastBasePointName);
            // We used this value to decide on the resoution of the BaseIndex based on the number
            // of bases so it should never be less then one.
            NumOfBases = new IntParam(ArgsNames.NumOfBases, siteArgSettings, 1, LastBaseCorrectionMethod, TransmitByRadio);
            NumOfRepeaters = new IntParam(ArgsNames.NumOfRepeaters, siteArgSettings, 0, LastBaseCorrectionMethod, NumOfBases, TransmitByRadio);
            BaseIndex = new IntParam(ArgsNames.BaseIndex, siteArgSettings, 1, LastBaseCorrectionMethod, NumOfBases, TransmitByRadio);
            ChangeBaseInfo = new BoolParam(ArgsNames.ChangeBaseInfo, siteArgSettings, false);
            //no need to save it, reset in bench my rover connectgpsrovercn stage
            ReinitRtkEngine = new BoolParam(ArgsNames.ReinitRtkEngine, null);
            HasBaseInfo = new BoolParam(ArgsNames.HasBaseInfo, siteArgSettings, false);
            // for New ConnectRover activity, used getRoverComPort method(), comport should always be 1 for BT GPS
            LastUsedComPort = new IntParam(ArgsNames.UsedComPort, siteArgSettings, 1, 
                LastConnectionType);
            LastBaseUsedComPort = new IntParam(ArgsNames.UsedBaseComPort, siteArgSettings, 1,
                LastBaseConnectionType);
            #endregion set base setting

            #endregion

            #region select base settings
            MultipleBasesFound = new BoolParam(ArgsNames.MultipleBasesFound, siteArgSettings, LastCorrectionMethod);
            SelectedBaseId = new IntParam(ArgsNames.SelectedBaseId, siteArgSettings, MultipleBasesFound);
            #endregion

            #region Static mode params
            StaticModeHorzPrecision = new DoubleParam(ArgsNames.StaticModeHorzPrecision,
                siteArgSettings, 0.025,
                    Formatters.Instance.GetDoubleFormatter
                    (DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

            StaticModeVertPrecision = new DoubleParam(ArgsNames.StaticModeVertPrecision,
                siteArgSettings, 0.025,
                    Formatters.Instance.GetDoubleFormatter
                    (DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

            StaticModeTime = new IntParam(ArgsNames.StaticModeTime,
                siteArgSettings, 15,
                    Formatters.Instance.GetIntFormatter
                    (IntFormatTypes.IFT_SIMPLE));
            #endregion

            #region Data Logging Settings
            //logging true/false
            DataLoggingEnabled = new BoolParam(ArgsNames.DataLoggingEnabled,
                siteArgSettings, false);

            //logging interval
            RecordingInterval = new IntParam(ArgsNames.RecordingInterval, siteArgSettings, 5);
            #endregion

            #region Antenna Settings
            LastWalkingAntennaHeight = new DoubleParam(ArgsNames.LastWalkingAntennaHeight,
                siteArgSettings, 2, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

            LastDrivingAntennaHeight = new DoubleParam(ArgsNames.LastDrivingAntennaHeight,
                siteArgSettings, 2, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

            LastStaticAntennaHeight = new DoubleParam(ArgsNames.LastStaticAntennaHeight,
                siteArgSettings, DoubleZoneInfo.NoValue, 
                    Formatters.Instance.GetDoubleFormatter
                    (DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

            UseCMRx = new BoolParam(ArgsNames.UseCMRx,
            siteArgSettings, true, LastBaseAntennaHeight);
            UseRTCM = new BoolParam(ArgsNames.UseRTCM,
            siteArgSettings, false, LastBaseAntennaHeight);
            #endregion
            #region WlanEncryptionKey Setting
            WlanEncryptionKey = new StringParam(ArgsNames.WlanEncryptionKey, siteArgSettings, "");
            #endregion
            ReceiverHasInternalRadio = new BoolParam(ArgsNames.ReceiverHasInternalRadio, siteArgSettings);

            #region PAC CREST Settings
            //set if there's last base setup setttings, for when trying connect to base station
            HasLastBaseSetup = new BoolParam(ArgsNames.HasLastBaseSetup, siteArgSettings, false);
            HasLastRoverSetup = new BoolParam(ArgsNames.HasLastRoverSetup, siteArgSettings, false);
            AutoBaseFlag = new IntParam(ArgsNames.AutoBaseFlag, null, (int)ConnectBaseParameters.AutoBaseType.None);
            // Protocol to use for PAC CREST radios. 
            // For values see CORIOLIS RECEIVER/CDGPS API reference
            // Use value of 3 for 960 kbps, SNR 8
            // Use value of 6 for 960 kbps, SNR 2
            PacCrestRadioProtocol = new IntParam(ArgsNames.PacCrestRadioProtocol, siteArgSettings, 6);
            // Desired air rate, default is 960 bps. 
            // For values see CORIOLIS RECEIVER/CDGPS API reference
            PacCrestRadioLinkSpeed = new IntParam(ArgsNames.PacCrestRadioLinkSpeed, siteArgSettings, 3);
            //The Internet option to connect to Receiver in BaseStation/ADVBaseStation
            BaseInternetOption = new IntParam(ArgsNames.BaseInternetOption, siteArgSettings, 
                (int)ConnectBaseParameters.InternetConnectionType.Internal, 
                LastBaseCorrectionMethod);
            RoverInternetOption = new IntParam(ArgsNames.RoverInternetOption, siteArgSettings, 
                (int)ConnectBaseParameters.InternetConnectionType.Internal, 
                LastCorrectionMethod);
            #endregion

            #region Move Base Station settings
            LastMoveBasePointName = new StringParam(ArgsNames.LastMoveBasePointName, null);
            LastMoveBasePointCode = new StringParam(ArgsNames.LastMoveBasePointCode, null);
            LastMoveBaseLatitude = new DoubleParam(ArgsNames.LastMoveBaseLatitude, null,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LATITUDE));
            LastMoveBaseLongitude = new DoubleParam(ArgsNames.LastMoveBaseLongitude, null
                , Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LONGITUDE));
            LastMoveBaseHeight = new DoubleParam(ArgsNames.LastMoveBaseHeight, null
                , Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));
            #endregion

            #region Static Antenna Height Settings
            // The last base station antenna measure method value
            LastStaticAntMethod = new IntParam(ArgsNames.LastStaticAntMethod, siteArgSettings, (int)STATICANT_CONTROL.SC_STATIC_ANT_METHOD_NOT_SET);
            LastStaticSlopeHeight = new DoubleParam(ArgsNames.LastStaticSlopeHeight, siteArgSettings,
                2.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            #endregion

            #region Base station used device names
            UsedRoverBtDevices = new StringParam(ArgsNames.UsedRoverBtDevices, allSiteArgSettings);
            UsedBaseBtDevices = new StringParam(ArgsNames.UsedBaseBtDevices, allSiteArgSettings);
            #endregion

            BaseStationIndex = new IntParam(ArgsNames.BaseStationIndex, siteArgSettings, 31);
            DataLoggingPointName = new StringParam(ArgsNames.DataLoggingPointName, null);
            LastStaticIsSlopeHt = new BoolParam(ArgsNames.LastStaticIsSlopeHt, siteArgSettings, false);

            #region Moving base station setting
            NewBaseLat = new DoubleParam(ArgsNames.NewBaseLat, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LATITUDE));
            NewBaseLng = new DoubleParam(ArgsNames.NewBaseLng, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_LONGITUDE));
            NewBaseHt = new DoubleParam(ArgsNames.NewBaseHt, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            NewBaseNorthing = new DoubleParam(ArgsNames.NewBaseNorthing, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
            NewBaseEasting = new DoubleParam(ArgsNames.NewBaseEasting, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
            NewBaseElevation = new DoubleParam(ArgsNames.NewBaseElevation, siteArgSettings, DoubleZoneInfo.NoValue,
                Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            #endregion

            WasUsingFakeGps = new BoolParam(ArgsNames.WasUsingFakeGps, siteArgSettings, false);
            LastBaseHasRTCMOption = new BoolParam(ArgsNames.LastBaseHasRTCMOption, siteArgSettings, true);
        }
    }
}
