/// <summary>
/// Declares only string constants, grouped into internal static classes whose names mark them as
/// settings keys; nothing here runs, holds state or needs a call order. Any lookup uses the literal
/// text, so renaming a constant leaves its key as it was, while editing the text points readers at
/// a different entry. Several groups repeat the same text and some add a Section constant; both
/// cases are marked below. This first group holds three tolerance keys and LastToleranceReady, none
/// of whose texts appear elsewhere in this file.
/// </summary>
internal static class SetupToleranceSettingKeys
{
    public const string LastSetupToleranceHD = "LastSetupToleranceHD";
    public const string LastSetupToleranceVD = "LastSetupToleranceVD";
    public const string LastSetupToleranceAngle = "LastSetupToleranceAngle";
    public const string LastToleranceReady = "LastToleranceReady";
}

/// <summary>
/// Its keys cover the last station and reference points, instrument and target heights, averaging
/// choices and the DR distance limits. Four of its texts repeat StationLocationSettingKeys and one
/// repeats ControlPointSettingKeys.
/// </summary>
internal static class StationSetupSettingKeys
{
    public const string LastStationSetup = "LastStationSetup";
    public const string LastStationPt = "LastStationPt";
    public const string LastStationPtCode = "LastStationPtCode";
    /// <summary>
    /// Same text as StationLocationSettingKeys.LastStationNorthing, and likewise for the Easting
    /// and Elevation keys that follow. Wherever both groups use one store and section, they address
    /// a single entry, and a value written through either group is read back through the other.
    /// </summary>
    public const string LastStationNorthing = "LastStationNorthing";
    public const string LastStationEasting = "LastStationEasting";
    public const string LastStationElevation = "LastStationElevation";
    public const string LastReferencePt = "LastReferencePt";
    public const string LastReferenceNorthing = "LastReferenceNorthing";
    public const string LastReferenceEasting = "LastReferenceEasting";
    public const string LastReferenceElevation = "LastReferenceElevation";
    public const string LastSetupTsSerialNumber = "LastSetupTsSerialNumber";
    public const string LastSetupSiteName = "LastSetupSiteName";
    /// <summary>
    /// Same text as StationLocationSettingKeys.LastInstrumentHeight, so the sharing rule of the
    /// station coordinate keys above applies here too.
    /// </summary>
    public const string LastInstrumentHeight = "LastInstrumentHeight";
    public const string LastTargetHeight = "LastTargetHeight";
    public const string LastIsAngleOnly = "LastIsAngleOnly";
    public const string UseAveragingMode = "UseAveragingMode";
    public const string LastWalkingTargetHt = "LastWalkingTargetHt";
    /// <summary>
    /// The walking, vehicle, averaging-mode and DR target heights each have their own text,
    /// separate from LastTargetHeight, so setting one leaves the others as they were.
    /// </summary>
    public const string LastVehicleTargetHt = "LastVehicleTargetHt";
    public const string LastAveragingModeTargetHt = "LastAveragingModeTargetHt";
    public const string LastDRTargetHt = "LastDRTargetHt";
    public const string LastDRAveragingOffset = "LastDRAveragingOffset";
    /// <summary>
    /// Same text as ControlPointSettingKeys.CheckAnotherPoint; the two stay separate only if they
    /// are stored under different sections or stores.
    /// </summary>
    public const string CheckAnotherPoint = "CheckAnotherPoint";
    public const string UseWeakSignal = "UseWeakSignal";
    public const string DRMaxDistance = "DRMaxDistance";
    public const string DRMinDistance = "DRMinDistance";
    public const string DRStdDeviation = "DRStdDeviation";
    public const string DROffset = "DROffset";
    public const string LastZoomExtent = "LastZoomExtent";
    public const string LastMeasureMode = "LastMeasureMode";
    public const string StandingModeUseAutolock = "StandingModeUseAutolock";
    public const string MeasureBenchmarkInstrumentHeight = "MeasureBenchmarkInstrumentHeight";
    public const string TraverseStationSetupRecordIndex = "TraverseStationSetupRecordIndex";
    public const string SetElevationBenchmark = "SetElevationBenchmark";
}

/// <summary>
/// Shares four of its seven texts with StationSetupSettingKeys: the three station coordinates and
/// LastInstrumentHeight. Only LastStationName, LastStationCode and SaveLocationAsCtrlPt are its
/// own.
/// </summary>
internal static class StationLocationSettingKeys
{
    public const string LastStationNorthing = "LastStationNorthing";
    public const string LastStationEasting = "LastStationEasting";
    public const string LastStationElevation = "LastStationElevation";
    public const string LastStationName = "LastStationName";
    public const string LastStationCode = "LastStationCode";
    public const string LastInstrumentHeight = "LastInstrumentHeight";
    public const string SaveLocationAsCtrlPt = "SaveLocationAsCtrlPt";
}

/// <summary>
/// Its three texts differ from the F1 and F2 variants in TotalStationSettingKeys, so these keys
/// never alias those.
/// </summary>
internal static class ManualMeasurementSettingKeys
{
    public const string LastManualHA = "LastManualHA";
    public const string LastManualVA = "LastManualVA";
    public const string LastManualSD = "LastManualSD";
}

/// <summary>
/// A one-key group whose text appears nowhere else in this file.
/// </summary>
internal static class InstrumentElevationSettingKeys
{
    public const string LastEnteredInstrumentElevation = "LastEnteredInstrumentElevation";
}

/// <summary>
/// Uses two text styles. The first four keys match their constant names, while the three
/// StakeReport keys put an underscore after StakeReport that the constant names leave out. Copy the
/// literal, not the constant name.
/// </summary>
internal static class SlopeDisplaySettingKeys
{
    public const string DisplaySlopeValueSettings = "DisplaySlopeValueSettings";
    public const string DisplaySlopeFormatType = "DisplaySlopeFormatType";
    public const string DisplaySlopeRatioFormatType = "DisplaySlopeRatioFormatType";
    public const string VDistanceMethodType = "VDistanceMethodType";
    public const string StakeReportDisplaySlopeType = "StakeReport_DisplaySlopeType";
    public const string StakeReportDisplaySlopeTolerance = "StakeReport_DisplaySlopeTolerance";
    public const string StakeReportDisplaySlopeRatioType = "StakeReport_DisplaySlopeRatioType";
}

/// <summary>
/// The Section text is a phrase with spaces, unlike the key texts beside it, so it must be passed
/// exactly as written, capitals included.
/// </summary>
internal static class ObjectElevationSettingKeys
{
    public const string Section = "Define 2D Object Elevation";
    public const string ElevationOption = "ElevationOption";
    public const string EnteredElevation = "EnteredElevation";
    /// <summary>
    /// Same text as CogoSettingKeys.ExtractFromPointName; the two share an entry wherever both are
    /// used without a distinguishing section.
    /// </summary>
    public const string ExtractFromPointName = "ExtractFromPointName";
}

/// <summary>
/// Four texts here, LastConnectionType, LastRadioChannel, LastBtDeviceName and LastBtDeviceAddress,
/// are identical to GpsSettingKeys members. That group has a Section value and this one has none,
/// so only a section can keep the two apart.
/// </summary>
internal static class TotalStationConnectionSettingKeys
{
    public const string LastInstrumentModel = "LastInstrumentModel";
    public const string LastInstrumentBrand = "LastInstrumentBrand";
    public const string LastConnectionType = "LastConnectionType";
    public const string LastRadioChannel = "LastRadioChannel";
    public const string LastRadioChannelSet = "LatRadioChannelSet";
    public const string LastNetworkID = "LastNetworkID";
    public const string LastNeedNetworkID = "LastNeedNetworkID";
    public const string LastNetworkIDSet = "LastNetworkIDSet";
    public const string LastBtDeviceName = "LastBtDeviceName";
    public const string LastBtDeviceAddress = "LastBtDeviceAddress";
    public const string LastBtDevicePin = "LastBtDevicePin";
    public const string HasLastConnectInfo = "HasLastConnectInfo";
    public const string HAAdjust = "HAAdjust";
    public const string StandingShotEdmMode = "StandingShotEdmMode";
    public const string WalkingShotEdmMode = "WalkingShotEdmMode";
    public const string VehicleShotEdmMode = "VehicleShotEdmMode";
    public const string DrSingleShotEdmMode = "DrSingleShotEdmMode";
    public const string TracklightState = "TracklightState";
    public const string ActivePlusFreezingModeTimeout = "ActivePlusFreezingModeTimeout";
}

/// <summary>
/// Holds 149 keys besides Section. Its Section text GPS is the same as in GpsLogSettingKeys, so
/// both groups can address one section. Many rover keys have a Base counterpart with its own text,
/// such as LastRadioChannel and LastBaseRadioChannel, so writing one never changes the other.
/// </summary>
internal static class GpsSettingKeys
{
    public const string Section = "GPS";
    public const string LastConnectionGps = "LastConnectionGps";
    /// <summary>
    /// LastConnectionType, LastBtDeviceName, LastBtDeviceAddress and LastRadioChannel repeat texts
    /// from TotalStationConnectionSettingKeys. Only the Section value can separate them from those
    /// keys.
    /// </summary>
    public const string LastConnectionType = "LastConnectionType";
    public const string LastGCSBladeType = "LastGCSBladeType";
    public const string LastBaseConnectionType = "LastBaseConnectionType";
    public const string LastBtDeviceName = "LastBtDeviceName";
    public const string LastBtDeviceAddress = "LastBtDeviceAddress";
    public const string LastBtDeviceIsConnected = "LastBtDeviceIsConnected";
    public const string LastReceiverName = "LastReceiverName";
    public const string LastReceiverType = "LastReceiverType";
    public const string LastBaseBtDeviceName = "LastBaseBtDeviceName";
    public const string LastBaseBtDeviceAddress = "LastBaseBtDeviceAddress";
    public const string LastBaseBtDeviceIsConnected = "LastBaseBtDeviceIsConnected";
    public const string LastBaseReceiverName = "LastBaseReceiverName";
    public const string LastIsExternalAntenna = "LastIsExternalAntenna";
    public const string LastBaseIsExternalAntenna = "LastBaseIsExternalAntenna";
    public const string LastCorrectionMethod = "LastCorrectionMethod";
    public const string LastCorrectionType = "LastCorrectionType";
    public const string LastRadio900Mhz = "LastRadio900Mhz";
    public const string LastRadio900IP = "LastRadio900IP";
    public const string LastRadioNetwork = "LastRadioNetwork";
    /// <summary>
    /// LastRadioChannel, LastControllerRadioChannel and LastBaseRadioChannel are three distinct
    /// texts, so each addresses its own entry.
    /// </summary>
    public const string LastRadioChannel = "LastRadioChannel";
    public const string LastControllerRadioNetwork = "LastControllerRadioNetwork";
    public const string LastControllerRadioChannel = "LastControllerRadioChannel";
    public const string LastRadioFrequency = "LastRadioFrequency";
    public const string LastBaseRadio900Mhz = "LastBaseRadio900Mhz";
    public const string LastBaseRadio900IP = "LastBaseRadio900IP";
    public const string LastBaseRadioNetwork = "LastBaseRadioNetwork";
    public const string LastBaseRadioChannel = "LastBaseRadioChannel";
    public const string LastBaseRadioFrequency = "LastBaseRadioFrequency";
    public const string LastBaseName = "LastBaseName";
    public const string LastAntennaType = "LastAntennaType";
    public const string LastAntennaHeight = "LastAntennaHeight";
    /// <summary>
    /// The Received keys have their own prefix, so they never collide with the similar-looking
    /// LastBase coordinate keys further down.
    /// </summary>
    public const string ReceivedBaseName = "ReceivedBaseName";
    public const string ReceivedBaseLatitude = "ReceivedBaseLatitude";
    public const string ReceivedBaseLongitude = "ReceivedBaseLongitude";
    public const string ReceivedBaseHeight = "ReceivedBaseHeight";
    public const string LastServerAddress = "LastServerAddress";
    public const string LastPortNumber = "LastPortNumber";
    public const string LastServerUserName = "LastServerUserName";
    public const string LastServerPassword = "LastServerPassword";
    public const string LastServerIsConfirmed = "LastServerIsConfirmed";
    public const string LastCorrectionStream = "LastCorrectionStream";
    public const string LastIsDirectConnectStream = "LastIsDirectConnectStream";
    public const string LastStreamIndex = "LastStreamIndex";
    public const string LastStreamVrs = "LastStreamVrs";
    public const string LastStreamFee = "LastStreamFee";
    public const string LastStreamDescription = "LastStreamDescription";
    public const string LastSNM910APN = "LastSNM910APN";
    public const string LastSNM910CID = "LastSNM910CID";
    public const string LastSNM910UserName = "LastSNM910UserName";
    public const string LastSNM910Password = "LastSNM910Password";
    public const string LastBtRadioName = "LastBtRadioName";
    public const string LastBtRadioAddress = "LastBtRadioAddress";
    /// <summary>
    /// The Temp keys are ordinary texts with a shared prefix; nothing in this class treats them
    /// differently from the Last keys.
    /// </summary>
    public const string TempBtRadioConnected = "TempBtRadioConnected";
    public const string TempBtRadioPort = "TempBtRadioPort";
    public const string TempBtRadioID = "TempBtRadioID";
    public const string TempBtRadioDeviceName = "TempBtRadioDeviceName";
    public const string LastBaseBtRadioName = "LastBaseBtRadioName";
    public const string LastBaseBtRadioAddress = "LastBaseBtRadioAddress";
    public const string TempBaseBtRadioConnected = "TempBaseBtRadioConnected";
    public const string LastDeviceID = "LastDeviceID";
    public const string HasDeviceInfo = "HasDeviceInfo";
    public const string LastIbssBaseName = "LastIbssBaseName";
    public const string LastBaseDeviceID = "LastBaseDeviceID";
    public const string HasBaseDeviceInfo = "HasBaseDeviceInfo";
    public const string LastBaseIbssBaseName = "LastBaseIbssBaseName";
    public const string LastRadioPort = "LastRadioPort";
    public const string LastRadioBaudRate = "LastRadioBaudRate";
    public const string LastOverAirBaudRate = "LastOverAirBaudRate";
    public const string LastBaseRadioPort = "LastBaseRadioPort";
    public const string LastBaseRadioBaudRate = "LastBaseRadioBaudRate";
    public const string LastBaseOverAirBaudRate = "LastBaseOverAirBaudRate";
    public const string LastOmnistarInitOption = "LastOmnistarInitOption";
    public const string LastRtxInitOption = "LastRtxInitOption";
    public const string LastGpsHorzPrecision = "LastGpsHorzPrecision";
    public const string LastGpsVertPrecision = "LastGpsVertPrecision";
    public const string LastSeedingLatitude = "LastSeedingLatitude";
    public const string LastSeedingLongitude = "LastSeedingLongitude";
    public const string LastSeedingHeight = "LastSeedingHeight";
    public const string LastSeedingSigmaNorth = "LastSeedingSigmaNorth";
    public const string LastSeedingSigmaEast = "LastSeedingSigmaEast";
    public const string LastSeedingSigmaUp = "LastseedingSigmaUp";
    public const string LastRadioPacCrest = "LastRadioPacCrest";
    public const string LastBaseRadioPacCrest = "LastBaseRadioPacCrest";
    public const string LastKnownPoint = "LastKnownPoint";
    public const string LastSetupMode = "LastSetupMode";
    public const string LastBaseCorrectionMethod = "LastBaseCorrectionMethod";
    public const string LastBaseLocationOption = "LastBaseLocationOption";
    public const string LastBasePointName = "LastBasePointName";
    public const string LastBasePointCode = "LastBasePointCode";
    public const string LastBaseNorthing = "LastBaseNorthing";
    public const string LastBaseEasting = "LastBaseEasting";
    public const string LastBaseElevation = "LastBaseElevation";
    public const string LastBaseLatitude = "LastBaseLatitude";
    public const string LastBaseLongitude = "LastBaseLongitude";
    public const string LastBaseHeight = "LastBaseHeight";
    public const string LastBaseAntennaType = "LastBaseAntennaType";
    public const string LastBaseAntennaHeight = "LastBaseAntennaHeight";
    public const string LastBaseAntennaAPCHeight = "LastBaseAntennaAPCHeight";
    public const string LastBaseAntennaMeasureMethod = "LastBaseAntennaMeasureMethod";
    /// <summary>
    /// NumOfRepeaters, NumOfBases and BaseIndex sit next to SelectedBaseId, BaseStationIndex and
    /// LastConnectedWifiBaseIndex, and all six are distinct texts, so use the exact constant the
    /// reading code uses.
    /// </summary>
    public const string NumOfRepeaters = "NumOfRepeaters";
    public const string NumOfBases = "NumOfBases";
    public const string BaseIndex = "BaseIndex";
    public const string ChangeBaseInfo = "ChangeBaseInfo";
    public const string TransmitByRadio = "TransmitByRadio";
    public const string HasBaseInfo = "HasBaseInfo";
    public const string LastUsedComPort = "LastUsedComPort";
    public const string LastBaseUsedComPort = "LastBaseUsedComPort";
    public const string MultipleBasesFound = "MultipleBasesFound";
    public const string SelectedBaseId = "SelectedBaseId";
    public const string StaticModeHorzPrecision = "StaticModeHorzPrecision";
    public const string StaticModeVertPrecision = "StaticModeVertPrecision";
    public const string StaticModeTime = "StaticModeTime";
    public const string DataLoggingEnabled = "DataLoggingEnabled";
    public const string RecordingInterval = "RecordingInterval";
    /// <summary>
    /// The walking, driving and static antenna heights each have their own text, separate from
    /// LastAntennaHeight and LastBaseAntennaHeight.
    /// </summary>
    public const string LastWalkingAntennaHeight = "LastWalkingAntennaHeight";
    public const string LastDrivingAntennaHeight = "LastDrivingAntennaHeight";
    public const string LastStaticAntennaHeight = "LastStaticAntennaHeight";
    public const string LastConnectedWifiNetwork = "LastConnectedWifiNetwork";
    public const string LastConnectedWifiBaseIndex = "LastConnectedWifiBaseIndex";
    public const string UseCMRx = "UseCMRx";
    public const string UseRTCM = "UseRTCM";
    public const string WlanEncryptionKey = "WlanEncryptionKey";
    public const string ReceiverHasInternalRadio = "ReceiverHasInternalRadio";
    public const string HasLastBaseSetup = "HasLastBaseSetup";
    public const string HasLastRoverSetup = "HasLastRoverSetup";
    public const string AutoBaseFlag = "AutoBaseFlag";
    public const string PacCrestRadioProtocol = "PacCrestRadioProtocol";
    public const string PacCrestRadioLinkSpeed = "PacCrestRadioLinkSpeed";
    public const string ReInitRtkEngine = "ReInitRtkEngine";
    public const string BaseInternetOption = "BaseInternetOption";
    public const string RoverInternetOption = "RoverInternetOption";
    /// <summary>
    /// The LastMoveBase texts differ from the MoveBase keys in ControlPointSettingKeys, so the two
    /// sets never alias.
    /// </summary>
    public const string LastMoveBasePointName = "LastMoveBasePointName";
    public const string LastMoveBasePointCode = "LastMoveBasePointCode";
    public const string LastMoveBaseLatitude = "LastMoveBaseLatitude";
    public const string LastMoveBaseLongitude = "LastMoveBaseLongitude";
    public const string LastMoveBaseHeight = "LastMoveBaseHeight";
    public const string LastStaticAntMethod = "LastStaticAntMethod";
    public const string LastStaticSlopeHeight = "LastStaticSlopeHeight";
    public const string LastLogFile = "LastLogFile";
    public const string LastUseQuickRelease = "LastUseQuickRelease";
    public const string LastUsePoleMount = "LastUsePoleMount";
    public const string LastBaseReceiverModel = "LastBaseReceiverModel";
    public const string UsedRoverBtDevices = "UsedRoverBtDevices";
    public const string UsedBaseBtDevices = "UsedBaseBtDevices";
    public const string BaseStationIndex = "BaseStationIndex";
    public const string DataLoggingPointName = "DataLoggingPointName";
    public const string LastStaticIsSlopeHt = "LastStaticIsSlopeHt";
    public const string LastBaseHasRTCMOption = "LastBaseHasRTCMOption";
}

/// <summary>
/// Repeats GpsSettingKeys.Section, so LogFileName can sit in the same section as the GPS keys. Its
/// text is not among theirs, so it cannot overwrite one of them.
/// </summary>
internal static class GpsLogSettingKeys
{
    public const string Section = "GPS";
    public const string LogFileName = "LogFileName";
}

/// <summary>
/// The texts put underscores between words, unlike most groups, and ExportMeasuredDataStyleSheet is
/// written in capitals. Copy these literals exactly instead of deriving them from the constant
/// names.
/// </summary>
internal static class ExportSettingKeys
{
    public const string ExportMeasuredDataSettings = "Export_Measured_Data_Settings";
    public const string ExportPointsToCsvCoordinateOrder = "Export_Points_To_CSV_Coordinate_Order";
    public const string ExportPointsToCsvIncludeQAData = "Export_Points_To_CSV_Include_QA_Data";
    public const string ExportPointsToCsvIncludeFXLData = "Export_Points_To_CSV_Include_FXL_Data";
    public const string ExportPointsToCsvIncludeCtrlPts = "Export_Points_To_CSV_Include_CtrlPts";
    public const string ExportStationsToDC = "Export_Stations_ToDC";
    public const string ExportMeasurementsInDXF = "Export_Measurements_InDXF";
    public const string ExportSurfacesInDXF = "Export_Surfaces_InDXF";
    public const string ExportDXFPrecision = "Export_DXF_Precision";
    public const string ExportFileLocation = "Export_File_Location";
    public const string ExportFilePath = "Export_File_Path";
    public const string ExportMeasuredDataType = "Export_Measured_Data_Type";
    public const string ExportMeasuredDataStyleSheet = "EXPORT_MEASURED_DATA_STYLE_SHEET";
    public const string ExportPointsToHiltiIncludeCtrlData = "Export_Points_To_Hilti_Include_Ctrl_Data";
    public const string ExportPointsToHiltiIncludeDesignPtsData = "Export_Points_To_Hilti_Include_DesignPts_Data";
    public const string ExportPointsToHiltiIncludeMeasuredPtsData = "Export_Points_To_Hilti_Include_MeasuredPts_Data";
}

/// <summary>
/// Has no Section constant. ToleranceHigh, ToleranceLow and TargetHeight differ from the similar
/// texts HighTolerance, LowTolerance and LastTargetHeight in other groups.
/// </summary>
internal static class EZLevelSettingKeys
{
    public const string ToleranceHigh = "ToleranceHigh";
    public const string ToleranceLow = "ToleranceLow";
    public const string BenchmarkElevation = "BenchmarkElevation";
    public const string EZLevelElevation = "EZLevelElevation";
    public const string OffsetElevation = "OffsetElevation";
    public const string TargetHeight = "TargetHeight";
    public const string Remeasure = "Remeasure";
    public const string EZLevelActive = "EZLevelActive";
}

/// <summary>
/// Apart from StakeoutCatchPointSetting and the two Selected keys, every text starts with
/// StakeoutCP. SelectedCPMethod and StakeoutCPMethod are separate entries, as are the two
/// TravelerType keys.
/// </summary>
internal static class CatchPointSettingKeys
{
    public const string StakeoutCatchPointSetting = "StakeoutCatchPointSetting";
    public const string StakeoutCPSingleVOffsetToNail = "StakeoutCPSingleVOffsetToNail";
    public const string StakeoutCPDualVOffsetToNail = "StakeoutCPDualVOffsetToNail";
    public const string StakeoutCPDualLateralOffset = "StakeoutCPDualLateralOffset";
    public const string StakeoutCPBatterRailCutRailWidth = "StakeoutCPBatterRailCutRailWidth";
    public const string StakeoutCPBatterRailCutInnerOffset = "StakeoutCPBatterRailCutInnerOffset";
    public const string StakeoutCPBatterRailFillRailWidth = "StakeoutCPBatterRailFillRailWidth";
    public const string StakeoutCPBatterRailFillInnerOffset = "StakeoutCPBatterRailFillInnerOffset";
    public const string StakeoutCPBatterRailFillTravelerLength = "StakeoutCPBatterRailFillTravelerLength";
    public const string StakeoutCPBatterRailFillTravelerType = "StakeoutCPBatterRailFillTravelerType";
    public const string StakeoutCPMethod = "StakeoutCPMethod";
    public const string SelectedCPMethod = "SelectedCPMethod";
    public const string SelectedCPBatterRailFillTravelerType = "SelectedCPBatterRailFillTravelerType";
}

/// <summary>
/// The Section text is TS SETTINGS, in capitals with a space. The three DR averaging keys mirror
/// the first three averaging keys under a DR prefix, and AveragingModeUseAutolock has no DR twin.
/// </summary>
internal static class TotalStationSettingKeys
{
    public const string Section = "TS SETTINGS";
    public const string AveragingModeMeasurementSets = "AveragingModeMeasurementSets";
    public const string AveragingModeAngleTolerance = "AveragingModeAngleTolerance";
    public const string AveragingModeDistanceTolerance = "AveragingModeDistanceTolerance";
    public const string AveragingModeUseAutolock = "AveragingModeUseAutolock";
    /// <summary>
    /// The F1 and F2 sets each have HA, VA and SD keys, six texts in all, distinct from the three
    /// unsuffixed keys in ManualMeasurementSettingKeys.
    /// </summary>
    public const string LastManualHAF1 = "LastManualHAF1";
    public const string LastManualVAF1 = "LastManualVAF1";
    public const string LastManualSDF1 = "LastManualSDF1";
    public const string LastManualHAF2 = "LastManualHAF2";
    public const string LastManualVAF2 = "LastManualVAF2";
    public const string LastManualSDF2 = "LastManualSDF2";
    public const string AveragedHA = "AveragedHA";
    public const string AveragedVA = "AveragedVA";
    public const string AveragedSD = "AveragedSD";
    public const string StdDevHA = "StdDevHA";
    public const string StdDevVA = "StdDevVA";
    public const string StdDevSD = "StdDevSD";
    public const string HorzError = "HorzError";
    public const string VertError = "VertError";
    public const string MeasurementsInTolerance = "MeasurementsInTolerance";
    public const string DRAveragingModeMeasurementSets = "DRAveragingModeMeasurementSets";
    public const string DRAveragingModeAngleTolerance = "DRAveragingModeAngleTolerance";
    public const string DRAveragingModeDistanceTolerance = "DRAveragingModeDistanceTolerance";
}

/// <summary>
/// The texts use underscores and a Save_Surface prefix. The first one carries the group's own name,
/// and the group has no Section constant.
/// </summary>
internal static class SaveSurfaceSettingKeys
{
    public const string SaveSurfaceSettings = "Save_Surface_Settings";
    public const string SaveSurfaceNewDesign = "Save_Surface_New_Design";
    public const string SaveSurfaceMerge = "Save_Surface_Merge";
    public const string SaveSurfaceSaveLinework = "Save_Surface_Save_Linework";
    public const string SaveSurfaceCopyDesign = "Save_Surface_Copy_Design";
    public const string SaveSurfaceUseTTM = "Save_Surface_Use_TTM";
}

/// <summary>
/// MapSettings carries the group's own name. Only the two CoverageMap keys use an underscore, so
/// their text differs from their constant names.
/// </summary>
internal static class MapSettingKeys
{
    public const string MapSettings = "MapSettings";
    public const string ShowPointName = "ShowPointName";
    public const string ShowPointCodes = "ShowPointCodes";
    public const string ShowPointElevations = "ShowPointElevations";
    public const string ShowPointCF = "ShowPointCF";
    public const string ShowGrid = "ShowGrid";
    public const string ShowCutFillGrid = "ShowCutFillGrid";
    public const string ShowCutFillSurfaceGrid = "ShowCutFillSurfaceGrid";
    public const string ShowElevationGrid = "ShowElevationGrid";
    public const string ShowGuideArrow = "ShowGuideArrow";
    public const string ShowControlPoints = "ShowControlPoints";
    public const string ShowSiteMap = "ShowSiteMap";
    public const string ShowMeasuredSurface = "ShowMeasuredSurface";
    public const string ShowMeasuredFeature = "ShowMeasuredFeature";
    public const string ShowStakeoutPoints = "ShowStakeoutPoints";
    public const string ShowStakeoutFlags = "ShowStakeoutFlags";
    public const string ShowDesignMap = "ShowDesignMap";
    public const string ShowDesignContours = "ShowDesignContours";
    public const string MapRotationType = "MapRotationType";
    public const string StakeoutGuideType = "StakeoutGuideType";
    public const string ShowRoadway = "ShowRoadway";
    public const string ShowCrossSectionLine = "ShowCrossSectionLine";
    public const string ShowCrossSectionSlope = "ShowCrossSectionSlope";
    public const string IntervalOfContours = "IntervalOfContours";
    public const string LayerVisibilityOnDesign = "LayerVisibilityOnDesign";
    public const string ShowLightbar = "ShowLightbar";
    public const string PlayLightbar = "PlayLightbar";
    public const string ShowEbubble = "ShowEbubble";
    public const string CoverageMapLastDesignComputed = "CoverageMap_LastDesignComputed";
    public const string CoverageMapNeedUpdateElevation = "CoverageMap_NeedUpdateElevation";
    public const string ShowCheckPoints = "ShowCheckPoints";
    public const string ShowCheckFlags = "ShowCheckFlags";
}

/// <summary>
/// RoadName and OverwriteExistingRoad appear in no other group, and none of the Road-prefixed texts
/// in RoadStakeoutSettingKeys equals RoadName.
/// </summary>
internal static class KeyInRoadSettingKeys
{
    public const string KeyInRoadSettings = "KeyInRoadSettings";
    public const string RoadName = "RoadName";
    public const string OverwriteExistingRoad = "OverwriteExistingRoad";
    public const string HalAlignmentName = "HalAlignmentName";
    public const string ValAlignmentName = "ValAlignmentName";
    public const string HalSegmentEntryMethod = "HalSegmentEntryMethod";
    public const string ValSymParabolaMethod = "ValSymParabolaMethod";
}

/// <summary>
/// AvoidanceZone is a prefix of AvoidanceZoneTolerance, but under exact string matching the two
/// keys never match each other.
/// </summary>
internal static class AvoidanceZoneSettingKeys
{
    public const string AvoidanceZoneTolerance = "AvoidanceZoneTolerance";
    public const string AvoidanceZone = "AvoidanceZone";
}

/// <summary>
/// A one-key group whose text appears in no other group.
/// </summary>
internal static class DesignNameSettingKeys
{
    public const string UseDesignName = "UseDesignName";
}

/// <summary>
/// The Section text GPS Settings differs from the GPS section of GpsSettingKeys, which keeps these
/// keys apart wherever sections are honored. GeoidFileName repeats
/// CalibrationSettingKeys.GeoidFileName.
/// </summary>
internal static class GpsCalibrationSettingKeys
{
    public const string Section = "GPS Settings";
    public const string CalibrationToleranceH = "CalibrationToleranceH";
    public const string CalibrationToleranceV = "CalibrationToleranceV";
    public const string NumPtTiltPlane = "NumPtTiltPlane";
    public const string UseFixedScale = "UseFixedScale";
    public const string GeoidName = "GeoidName";
    public const string GeoidFileName = "GeoidFileName";
}

/// <summary>
/// Each Last key has a Default twin, six pairs in all counting HasBeenSelected. Their geoid keys
/// carry a prefix, so they do not repeat the unprefixed GeoidName and GeoidFileName texts
/// elsewhere.
/// </summary>
internal static class CoordinateSystemSettingKeys
{
    public const string CoordinateSystem = "CoordinateSystem";
    public const string LastGroupName = "LastGroupName";
    public const string LastZoneName = "LastZoneName";
    public const string LastDatumName = "LastDatumName";
    public const string LastGeoidName = "LastGeoidName";
    public const string LastGeoidFileName = "LastGeoidFileName";
    public const string HasBeenSelected = "HasBeenSelected";
    public const string DefaultLastGroupName = "DefaultLastGroupName";
    public const string DefaultLastZoneName = "DefaultLastZoneName";
    public const string DefaultLastDatumName = "DefaultLastDatumName";
    public const string DefaultLastGeoidName = "DefaultLastGeoidName";
    public const string DefaultLastGeoidFileName = "DefaultLastGeoidFileName";
    public const string DefaultHasBeenSelected = "DefaultHasBeenSelected";
}

/// <summary>
/// Calibration carries the group's own name. GeoidFileName has the same text as
/// GpsCalibrationSettingKeys.GeoidFileName, whose group has a Section and this one has none.
/// </summary>
internal static class CalibrationSettingKeys
{
    public const string Calibration = "Calibration";
    public const string ControlPtName = "ControlPtName";
    public const string ControlPtNorthing = "ControlPtNorthing";
    public const string ControlPtEasting = "ControlPtEasting";
    public const string ControlPtElevation = "ControlPtElevation";
    public const string GeoidFileName = "GeoidFileName";
    public const string CalibrationPoints = "CalibrationPoints";
    public const string CalibrationLocked = "CalibrationLocked";
    public const string CalibrationFinalized = "CalibrationFinalized";
    public const string FinalizedData = "FinalizedData";
}

/// <summary>
/// The three width keys end in 3DWidth and share no text with other groups.
/// </summary>
internal static class View3DSettingKeys
{
    public const string View3DSettings = "View3DSettings";
    public const string GraphicsEngine = "GraphicsEngine";
    public const string ControlPoint3DWidth = "ControlPoint3DWidth";
    public const string StakeoutFlag3DWidth = "StakeoutFlag3DWidth";
    public const string TotalStation3DWidth = "TotalStation3DWidth";
}

/// <summary>
/// Has no Section or group-name constant. PointName, PointCode and PointType are short, generic
/// texts that differ from LastPointType in CogoSettingKeys and from the LinePoint keys here.
/// </summary>
internal static class MeasureObjectSettingKeys
{
    public const string PointName = "PointName";
    public const string LinePointName = "LinePointName";
    public const string PointCode = "PointCode";
    public const string PointType = "PointType";
    public const string ElevationOffset = "ElevationOffset";
    public const string ElevationOffsetOption = "ElevationOffsetOption";
    public const string LineName = "LineName";
    public const string IsSurfaceLine = "IsSurfaceLine";
    public const string CloseOnCompletion = "CloseOnCompletion";
    public const string LineDataGroup = "LineDataGroup";
    public const string LinePointSubType = "LinePointSubType";
    public const string LastObjectType = "LastObjectType";
    public const string ShowEveryTimePoint = "ShowEveryTimePoint";
    public const string ShowEveryTimeLine = "ShowEveryTimeLine";
    public const string ShowOnlyCurrentType = "ShowOnlyCurrentType";
    public const string DisableForLine = "DisableForLine";
    public const string ShowOnlyFXLAttributes = "ShowOnlyFXLAttributes";
    public const string ClosedLine = "ClosedLine";
    public const string ShowUtilityData = "ShowUtilityData";
}

/// <summary>
/// The Section text is Control Point, with a space. CheckAnotherPoint repeats
/// StationSetupSettingKeys.CheckAnotherPoint, and StationSetup is a different text from
/// LastStationSetup there.
/// </summary>
internal static class ControlPointSettingKeys
{
    public const string Section = "Control Point";
    public const string LastControlPointName = "LastControlPointName";
    public const string LastControlPointCode = "LastControlPointCode";
    public const string MoveBaseLat = "MoveBaseLat";
    public const string MoveBaseLng = "MoveBaseLng";
    public const string MoveBaseHt = "MoveBaseHt";
    public const string CheckAnotherPoint = "CheckAnotherPoint";
    public const string OutOfToleranceOption = "OutOfToleranceOption";
    public const string ExistingPoint = "ExistingPoint";
    public const string StationSetup = "StationSetup";
}

/// <summary>
/// SiteManagement carries the group's own name. The three Old keys run parallel to SelectedSite,
/// SelectedWorkOrder and SelectedDesign under distinct texts, and CalibrationFile and CalFile are
/// two separate entries.
/// </summary>
internal static class SiteManagementSettingKeys
{
    public const string SiteManagement = "SiteManagement";
    public const string Units = "Units";
    public const string SelectedSite = "SelectedSite";
    public const string SelectedWorkOrder = "SelectedWorkOrder";
    public const string SelectedDesign = "SelectedDesign";
    public const string NewSite = "NewSite";
    public const string NewWO = "NewWO";
    public const string NewDesign = "NewDesign";
    public const string Distance = "Distance";
    public const string Angle = "Angle";
    public const string CoordinateOrder = "CoordinateOrder";
    public const string Azimuth = "Azimuth";
    public const string Stationing = "Stationing";
    public const string GridDirection = "GridDirection";
    public const string SiteUnitsReady = "SiteUnitsReady";
    public const string IsCreatingNewSite = "IsCreatingNewSite";
    public const string IsDownloadingNewSite = "IsDownloadingNewSite";
    public const string MapFile = "MapFile";
    public const string CalibrationFile = "CalibrationFile";
    public const string CalFile = "CalFile";
    public const string IniFile = "IniFile";
    public const string ControlPointFile = "ControlPointFile";
    public const string FxlFile = "FxlFile";
    public const string DesignFile = "DesignFile";
    public const string DesignMapFile = "DesignMapFile";
    public const string StakeoutPointFile = "StakeoutPointFile";
    public const string ResetSurfaceOffset = "ResetSurfaceOffset";
    public const string NeedToLogDcFile = "NeedToLogDcFile";
    public const string OldSelectedSite = "OldSelectedSite";
    public const string OldSelectedWorkOrder = "OldSelectedWorkOrder";
    public const string OldSelectedDesign = "OldSelectedDesign";
    public const string Display = "Display";
    public const string Description = "Description";
    public const string InitialFilePath = "InitialFilePath";
    public const string OpenLastWOJob = "OpenLastWOJob";
    public const string EnableAutoAccept = "EnableAutoAccept";
    public const string SucceedOpeningWOJob = "SucceedOpeningWOJob";
    public const string HideCancelButton = "HideCancelButton";
    public const string ShowDesignUnitWarning = "ShowDesignUnitWarning";
    public const string IgnoreInvalidPtNameOnLoad = "IgnoreInvalidPtNameOnLoad";
    public const string NeedToComputeCoverageMap = "NeedToComputeCoverageMap";
    public const string Options = "Options";
    public const string Roads = "Roads";
    public const string ShowEulaEveryTime = "ShowEulaEveryTime";
    public const string DateOfInstallEula = "DateOfInstallEula";
    public const string SendDiagnosticsData = "SendDiagnosticsData";
}

/// <summary>
/// RoadStakeout carries the group's own name, and every other text starts with Road.
/// RoadSelectedElevation and RoadSelectedElevationEntered are distinct entries despite their shared
/// start.
/// </summary>
internal static class RoadStakeoutSettingKeys
{
    public const string RoadStakeout = "RoadStakeout";
    public const string RoadSubgradeOffset = "RoadSubgradeOffset";
    public const string RoadSubgradeOffsetType = "RoadSubgradeOffsetType";
    public const string RoadSubgradeOffsetDirection = "RoadSubgradeOffsetDirection";
    public const string RoadStationOrientation = "RoadStationOrientation";
    public const string RoadSelectedStation = "RoadSelectedStation";
    public const string RoadSelectedOffset = "RoadSelectedOffset";
    public const string RoadSelectedElevation = "RoadSelectedElevation";
    public const string RoadSelectedElevationEntered = "RoadSelectedElevationEntered";
    public const string RoadSelectedVOffset = "RoadSelectedVOffset";
    public const string RoadSelectedSlope = "RoadSelectedSlope";
    public const string RoadSelectedElevOption = "RoadSelectedElevOption";
    public const string RoadFixedInterval = "RoadFixedInterval";
    public const string RoadSegmentVOffset = "RoadSegmentVOffset";
    public const string RoadSegmentVOffsetType = "RoadSegmentVOffsetType";
    public const string RoadLastAlignmentName = "RoadLastAlignmentName";
    public const string RoadFindOptionReset = "RoadFindOptionReset";
    public const string RoadUseOuterSegmentAsTie = "RoadUseOuterSegmentAsTie";
    public const string RoadIsMeasurementOffsetEnabled = "RoadIsMeasurementOffsetEnabled";
    public const string RoadFeatureGuideLineOffset = "RoadFeatureGuideLineOffset";
    public const string RoadFindDiscoverOption = "RoadFindDiscoverOption";
    public const string RoadSelectionFromHome = "RoadSelectionFromHome";
    public const string RoadFeatureOffsetMissing = "RoadFeatureOffsetMissing";
    public const string RoadDefinedCustomTie = "RoadDefinedCustomTie";
    public const string RoadMeasuredOffset = "RoadMeasuredOffset";
    public const string RoadDefaultPointInput = "RoadDefaultPointInput";
}

/// <summary>
/// The Section text is Enable Settings. Its four keys appear in no other group.
/// </summary>
internal static class EnableSettingKeys
{
    public const string Section = "Enable Settings";
    public const string DisplayRecheckSystemMsg = "DisplayRecheckSystemMsg";
    public const string DisplayTapHoldSystemCheckMsg = "DisplayTapHoldSystemCheckMsg";
    public const string DisplayPublishedSystemCalibrationMsg = "DisplayPublishedSystemCalibrationMsg";
    public const string EnableUtilityLocatorSetup = "EnableUtilityLocatorSetup";
}

/// <summary>
/// The three eBubble texts start with a lowercase e while their constants start with E.
/// TiltCompensation and TiltToleranceWarning keep the usual capital, and none of these equals
/// ShowEbubble in MapSettingKeys.
/// </summary>
internal static class EBubbleSettingKeys
{
    public const string EBubbleResponse = "eBubbleResponse";
    public const string EBubbleSensitivity = "eBubbleSensitivity";
    public const string EBubbleTolerance = "eBubbleTolerance";
    public const string TiltCompensation = "TiltCompensation";
    public const string TiltToleranceWarning = "TiltToleranceWarning";
}

/// <summary>
/// The Secondary keys repeat SurfaceOffset and SurfaceOffsetType under a Secondary prefix and add
/// SecondarySurfaceDesign, so primary and secondary values never alias.
/// </summary>
internal static class SurfaceSettingKeys
{
    public const string SurfaceOffset = "SurfaceOffset";
    public const string SurfaceOffsetType = "SurfaceOffsetType";
    public const string HighTolerance = "HighTolerance";
    public const string LowTolerance = "LowTolerance";
    public const string CutDisplayInterval = "CutDisplayInterval";
    public const string FillDisplayInterval = "FillDisplayInterval";
    public const string GridSize = "GridSize";
    public const string Measure = "Measure";
    public const string MeasureTimeInterval = "MeasureTimeInterval";
    public const string MeasurementDensity = "MeasurementDensity";
    public const string ElevationChange = "ElevationChange";
    public const string SecondarySurfaceOffset = "SecondarySurfaceOffset";
    public const string SecondarySurfaceOffsetType = "SecondarySurfaceOffsetType";
    public const string SecondarySurfaceDesign = "SecondarySurfaceDesign";
    public const string EnableMachineMeasureup = "EnableMachineMeasureup";
    public const string RecordIntervalMode = "RecordIntervalMode";
}

/// <summary>
/// Holds two group-like names, CogoSavePointSettings and CogoPointSettings. ExtractFromPointName
/// repeats ObjectElevationSettingKeys.ExtractFromPointName, whose group has a Section text of its
/// own.
/// </summary>
internal static class CogoSettingKeys
{
    public const string CogoSavePointSettings = "CogoSavePointSettings";
    public const string LastPointType = "LastPointType";
    public const string CogoPointSettings = "CogoPointSettings";
    public const string CogoElevationOption = "CogoElevationOption";
    public const string CogoEnteredElevation = "CogoEnteredElevation";
    public const string ExtractFromPointName = "ExtractFromPointName";
}

/// <summary>
/// Collimation carries the group's own name. The Old and New error keys each exist for H and V,
/// four distinct texts in all.
/// </summary>
internal static class CollimationSettingKeys
{
    public const string Collimation = "Collimation";
    public const string OldHCollimationError = "OldHCollimationError";
    public const string OldVCollimationError = "OLDVCollimationError";
    public const string NewHCollimationError = "NewHCollimationError";
    public const string NewVCollimationError = "NewVCollimationError";
    public const string MeasurementSets = "MeasurementSets";
    public const string GotError = "GotError";
    public const string ErrorTooLarge = "ErrorTooLarge";
}
