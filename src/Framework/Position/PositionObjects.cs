using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Summary description for Position objects.
    /// </summary>
    public enum GPS_SERVICE
    {
        /// <summary>
        /// Members carry no explicit values, so they number from zero in order; inserting one
        /// shifts every later member, and any stored or exchanged number then changes meaning.
        /// </summary>
        OMNISTAR_HP_SERVICE,
        OMNISTAR_XP_SERVICE,
        WAAS_SERVICE,
        RTCM_DGPS_SERVICE,
        LOW_ACCURACY_RTK_SERVICE,
        RTK_SERVICE,
        OMNISTAR_VBS_SERVICE,
        NMEA_SERVICE,
        LOCATION_RTK_MODE1_SERVICE,
        LOCATION_RTK_MODE2_PRECISE_VERTICAL,
        NMEA_SBAS,
        NMEA_AUTONOMOUS,
        NMEA_BEACON
    }

    /// <summary>
    /// Explicit numbers pin each correction type, so new members must take a fresh value instead of
    /// reusing one.
    /// </summary>
    public enum GPSCorrectionTypes
    {
        InternalRadio = 0,
        CableRadio = 1,
        BluetoothRadio = 2,
        IBSS = 3,  // internet base station service
        Internet = 4,
        ThirdPartyRadio = 5,
        SBAS = 6,
        OMNISTAR = 7,
        WiFi = 8,
        Static = 9,
        RTX = 10,
        Georadio = 11,
        ControllerRadio = 12,
        None = 13,
        BaseAnywhere = 14
    }

    /// <summary>
    /// Zero means unknown, so a default-initialised value reads as no quality information.
    /// </summary>
    public enum rtkQualityIndicator
    {
        rtkQualityUnknown = 0,
        rtkQualityImproving,    // Position is currently improving    
        rtkQualityNotImproving, // Position is NOT currently improving
        rtkQualityStable        // Continuous solutions are not improving further
    }

    public enum ConnectionInterfaces
    {
        USB,
        Serial,
        Bluetooth,
        WLAN,
        Radio,
        ManualEntry
    }

    /// <summary>
    /// Selects which kind of device data IPosition.GetDeviceData returns.
    /// </summary>
    public enum DeviceDataType
    {
        dtUNKNOWN = -1,
        dtGpsRawData = 0,
        dtTsShotData = 1
    }

    /// <summary>
    /// LS_FIXED is zero, so an unset state reads as fixed.
    /// </summary>
    public enum GpsLogFileState
    {
        LS_FIXED = 0, // Last measurement used in calculating the apriori position was a fixed position
        LS_FLOAT, // Last measurement used in calculating the apriori position was a float position
        LS_AUTO, // Last measurement used in calculating the apriori position was an autonomous position
        LS_BADELEVATION // There weren't any good elevations retrieved for this position
    }

    /// <summary>
    /// Order fixes the implicit values; add new modes at the end only.
    /// </summary>
    public enum MEASUREMODE
    {
        STANDING,
        WALKING,
        VEHICLE,
        GPS_STATIC,
        TS_IR_AVERAGING, // INFRARED Tracking
        TS_DR_SINGLEPT, // DIRECT REFLEX 
        TS_DR_SCAN, // DIRECT REFLEX 
        TS_DR_TARGET, // DIRECTREFLEX (TARGET on point)
        TS_EZ_LEVEL, // Servo Set to one point and random fixed locations
        GPS_EZ_LEVEL,
        TS_DR_AVERAGING,
        VEHICLE_DYNAMIC_TILT
    }

    /// <summary>
    /// Passed by ref so a handler can change the caller's decision.
    /// </summary>
    public delegate void DeviceEventHandler(ref bool bYes);

    public interface IDeviceData
    {
        DeviceDataType GetDataType();
    }

    public interface IPosition
    {
        IDeviceData GetDeviceData(DeviceDataType type);
        NLLocation Location { get; }
    }

    public interface IPositionInterface
    {
        void UpdateMouseClickedPosition(NLLocation loc);
    }

    /// <summary>
    /// Zero is undefined, so an unset mode is never mistaken for base or rover.
    /// </summary>
    public enum rtkReceiverMode
    {
        modeUndefined = 0,
        modeBase,
        modeRover,
        modeOff,        // kinematic with serial/bluetooth headers
        modeNMEA,       // kinematic with NMEA headers; service determines NMEA messages
        modePostProcess
    };

    /// <summary>
    /// Explicit values fix each constellation number; keep them stable.
    /// </summary>
    public enum rtkSvType
    {
        rtkSvGPS = 0,
        rtkSvSBAS = 1,
        rtkSvGLONASS = 2,
        rtkSvGALILEO = 3,
        rtkSvQZSS = 4,
        rtkSvCOMPASS = 5
    };

    /// <summary>
    /// Implicit values from zero; both Unknown and None exist, so no solution reported differs from
    /// no information.
    /// </summary>
    public enum rtkSolutionType
    {
        rtkSolutionUnknown = 0,
        rtkSolutionNone,
        rtkSolutionAutonomous,
        rtkSolutionCode,
        rtkSolutionFloat,
        rtkSolutionFixed,
        rtkSolutionUserInput,
        rtkSolutionCopiedPoint,
        rtkSolutionRtcmCode,
        rtkSolutionWass,
        rtkSolutionWideAreaFloat,
        rtkSolutionWideAreaFix,
        rtkSolutionWideLaneFix,
        rtkSolutionOutOfRtkRange,
        rtkSolutionWAASFixed,
        rtkSolutionOmnistarFixed,
        rtkSolutionRTCMDGPSFixed,
        rtkSolutionRTKLocation,
        rtkSolutionOmnistarVBS,
        rtkSolutionBeacon,
        rtkSolutionRtx,
        rtkSolutionXFill,
        rtkSolutionRtxWet
    }

    /// <summary>
    /// Implicit numbering; append new antennas at the end so existing values stay valid.
    /// </summary>
    public enum SUPPORTEDANTENNAS
    {
        SA_ZEPHYR,
        SA_ZEPHYR_GEO,
        SA_13INCH_MC_GP,
        SA_MC,
        SA_MC_GP,
        SA_SPIRIT,
        SA_SPIRIT_GEO,
        SA_ZPLUS,
        SA_GA510,
        SA_ZEPHYR2_RUGGED,
        SA_GA530,
        SA_GA810,
        SA_GA830,
        SA_ZEPHYR3_ROVER,
        SA_ZEPHYR3_BASE,
        SA_ZEPHYR3_GEO,
        SA_ZEPHYR3_RUGGED,
    }
}
