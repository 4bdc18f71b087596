/*
 * Declares the TS vocabulary: capability flags, network measurement ordering, prism types,
 * tracklight, tracking and EDM modes, and setup point roles. It also declares two read-only
 * interfaces for a setup point and a traverse set of three such points. The enums set no explicit
 * values, so each member's number is its position counting from zero. Inserting or reordering
 * members therefore changes every number that any stored or exchanged value depends on.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Values follow declaration order: instHasServo is 0, instHasUHFRadio 1 and instHasWiFiRadio
    /// 2. New entries go at the end so that existing numbers stay fixed.
    /// </summary>
    public enum InstrumentCapabilities
    {
        instHasServo,
        instHasUHFRadio,
        instHasWiFiRadio,
        instHasTracker,
        instSupportsDirectReflect,
        instSupportsRMTId,
        instSupportsPrecisionTracking,
        instIsDRStandard,
        instSupportsWeakSignalMode,
        instSupportsDRLongRange,
        instSupportsPrismLongRange,
        instIsOrionOrPOS,
        instSupportsSignalVolume,
        instSupportsPassiveTargets,
        instSupportsJoystickTurn,
        instHasPressureSensor,
        instSupportsRemoteOperation,
        instSupportsServo,
        instSupportsTrackLightLock,
        instSupportsFastSlowSearch,
        instSupportsKnobMode,
        instSupportsBT,
        instSupportsMT900,
        instSupports16TargetIds,
        instSupportsExternalBatteryLimit,
        instSupportsSendingStakeoutData,
        instIsFelix,
        instSupportsTrackerLimitedRange,
        instSupportsLighthouseTarget,
        instIsFelixMC,
        instSupportsSplitVersionTargetMode,
        instSupportsServiceWarning,
        instSupports10HzMode,
        instSupports20HzMode,
        instSupportsStartupMode,
        instIsConstructionInstrument,
        instIsFelixMC_OEM,
        instSupportsMonitoring,
        instSupportsPointScanning,
        instIsSurveyInstrument,
        instFace2DisplayRemoved,
        instMaxDistance,
        instHasTracklight,
        instIs5600OrATS,
        instSupportsCustomPPM,
        instSupportsLaserPlummet,
        instSupportsLighthouseSemiActiveMode,
        instSupportsLeveling,
        instAdjustsForPrismConstants,
        instSupportsDRStdDevSetting,
        instSupportsDRRangeSetting,
        instHasClass3LaserOrAbove,
        instCanStoreStationInfo,
        instSupportsAT360,
        instCanSendLowBatteryWarning,
        instDRTrackingRequiresLaser,
        instIsBuildingConstructionInstrument,
    };

    /// <summary>
    /// RoundOrder_123123 is 0 and RoundOrder_123321 is 1.
    /// </summary>
    public enum NetworkMeasurementRoundOrder
    {
        RoundOrder_123123,
        RoundOrder_123321
    };

    /// <summary>
    /// F1Only is 0, F1F2Sweep is 1 and F1F2Alternate is 2.
    /// </summary>
    public enum NetworkMeasurementFaceOrder
    {
        F1Only,
        F1F2Sweep,
        F1F2Alternate
    };

    public enum PrismTypes
    {
        BRIMETO_RMT602,
        BRIMETO_RMT604_606,
        BRIMETO_RMTSMC,
        BRIMETO_RMTSLR,
        BRIMETO_NORMALPRISM,
        BRIMETO_CUSTOM1,
        BRIMETO_360,
        BRIMETO_360ID,
        BRIMETO_ACRYLIC,
        BRIMETO_TRAVERSE,
        BRIMETO_LIGHTHOUSE,
        BRIMETO_MT900,
        BRIMETO_AMP,
        BRIMETO_AMT,
        BRIMETO_BACKSIGHT,
        /// <summary>
        /// This member is 15. The alias declared after LASTPRISMTYPE is set equal to it, so two
        /// names share 15, and code that switches on or formats the value cannot tell them apart.
        /// </summary>
        BRIMETO_CUSTOM_DEFINED,
        LEICA_360,
        LEICA_CIRCULAR,
        LEICA_HDS,
        LEICA_MINI_0,
        LEICA_MINI_360,
        LEICA_MINI_PRISM,
        LEICA_REF_TAPE,
        CTCT_MEASUREUP_TOOL,
        CTCT_MAST_MEASUREUP_TOOL,
        BRIMETO_AT360,
        /// <summary>
        /// LASTPRISMTYPE is 26, one past BRIMETO_AT360 at 25, so it equals the number of entries
        /// declared before it. The alias that follows it does not move it.
        /// </summary>
        LASTPRISMTYPE,
        /// <summary>
        /// Other name of the user defined prism; the change target settings use it as their default target type.
        /// </summary>
        PRISM_BRYAN_OR_LAIPLY = BRIMETO_CUSTOM_DEFINED,
    }

    /// <summary>
    /// OFF is 0, so a TRACKLIGHT field left at its default reads as OFF.
    /// </summary>
    public enum TRACKLIGHT
    {
        OFF,
        NORMAL,
        HIGH
    }

    /// <summary>
    /// TM_STANDARD is 0, so a defaulted TRACKINGMODE reads as standard.
    /// </summary>
    public enum TRACKINGMODE
    {
        TM_STANDARD,
        TM_SLOW,
        TM_FAST,
    }

    /// <summary>
    /// STANDARD is 0 and TRACKING is 1, and STANDARD is the default for an unset field.
    /// </summary>
    public enum EDMMODE
    {
        STANDARD,
        TRACKING,
    };

    /// <summary>
    /// Instrument is 0, Backsight 1 and Foresight 2.
    /// </summary>
    public enum TSSetupPointType
    {
        Instrument,
        Backsight,
        Foresight,
    }

    /// <summary>
    /// A read-only view of one setup point, in which PointType tells which of the three roles the
    /// point fills.
    /// </summary>
    public interface ITSSetupPoint
    {
        TSSetupPointType PointType { get; }

        // For TS34x only.  TS74x which would have been Recall only does not support this
        string PointName { get; }
        string PointCode { get; }

        NLLocation Location { get; }
        double Height { get; }
    }

    /// <summary>
    /// Each property returns an ITSSetupPoint, whose own PointType can be checked against the role
    /// it is stored under.
    /// </summary>
    public interface ITSTraversePointSet
    {
        // Traverse (only backsight and instrument stores a measured value
        ITSSetupPoint StationPoint { get; }
        ITSSetupPoint BacksightPoint { get; }
        ITSSetupPoint ForesightPoint { get; }
    }
}
