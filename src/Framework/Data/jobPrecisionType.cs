namespace Brimeto.TELMELIX.Framework.Data
{

	/// <summary>
	/// Values come from declaration order; the RTK comment relies on RTK being 6, so members before
	/// it must not move.
	/// </summary>
	public enum jobPrecisionType
	{
		Unknown,
    	RTKFixed,
	    RTKFloat,
	    RTKLocation,
	    RTKLowAccuracy,
	    RTKAutonomous,
		RTKStatic,  // user dynamic static
		RTK,		// RTK recorded data multiplier (==6) 
        WAAS,
		EGNOS,
		MSAS,
		GAGAN,
        SBAS,
        RTCM_DGPS,
        NMEA_SBAS,
        NMEA_Autonomous,
        NMEA,
        OmniSTAR_HP,
        OmniSTAR_XP,
        OmniSTAR_VBS,
        TS,
	    TSDR,
	    TSAV,
		RTX,
		XFILL,
		/// <summary>
		/// Comes last, so adding members before it changes its value.
		/// </summary>
		TSAV_DR		//if TS, local sat == 0 and sat count == -1 use Automatic
	}

    /* 
     * Robotic: TSDR,TSAV,TSAV_DR
     * GPS: RTKFixed, RTKFloat, RTKLowAccuracy, RTKAutonomous
     */
}
