using System;
using Brimeto.TELMELIX.Resources;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Position
{
    public class gpsRtkStatusData
    {
        rtkSolutionType m_eSolutionType;

        public bool m_bValidData;
        public double m_dLat;
        public double m_dLng;
        public double m_dHt;
        public double m_dHRms;
        public double m_dVRms;
        public double m_dHdop;
        public double m_dVdop;
        public double m_dPdop;
        public float m_fSigmaN;
        public float m_fSigmaE;
        public float m_fSigmaU;
        public int m_iNumSatLock;
        public int m_iNumSatAvail;
        public long m_lGpsTime;
        public int m_iGpsWeek;
        public int m_iUTCOffset;
        public rtkReceiverMode m_receiverMode;
        public int m_iBattery;
        public double m_dFreeMemoryInDecHrs;
        public int m_iReception;
        public double m_dSignalLatency;
        public bool m_iPortStatus;
        public rtkSolutionType SolutionType
        {
            get
            {
                return m_eSolutionType;
            }
        }
        public gpsRtkStatusData()
        {
            Invalidate();
        }

        /// <summary>
        /// Populate <see cref="gpsRtkStatusData"/> with invalid data
        /// </summary>
        public void Invalidate()
        {
            m_bValidData = false;
            m_dLat = NLConstants.MISSING_VALUE;
            m_dLng = NLConstants.MISSING_VALUE;
            m_dHt = NLConstants.MISSING_VALUE;
            m_dHRms = NLConstants.MISSING_VALUE;
            m_dVRms = NLConstants.MISSING_VALUE;
            m_dHdop = NLConstants.MISSING_VALUE;
            m_dVdop = NLConstants.MISSING_VALUE;
            m_dPdop = NLConstants.MISSING_VALUE;
        }


		/// <summary>
		/// Initializes a new instance of the <see cref="gpsRtkStatusData"/> class with the
		/// given latitude, longitude and height.
		/// </summary>
		/// <param name="dLat">The latitude.</param>
		/// <param name="dLng">The longitude.</param>
		/// <param name="dHt">The height.</param>
		public gpsRtkStatusData(double dLat, double dLng, double dHt)
        {
            m_bValidData = true;
            m_dLat = dLat;
            m_dLng = dLng;
            m_dHt = dHt;
        }

        /// <summary>
        /// Sets the horizonzal rms and vertical rms values.
        /// </summary>
        /// <param name="dHRms">The horizonzal rms values.</param>
        /// <param name="dVRms">The vertical rms values.</param>
        public void SetPrecisions(double dHRms, double dVRms)
        {
            m_dHRms = dHRms;
            m_dVRms = dVRms;
        }

        /// <summary>
        /// Sets the type of the solution.
        /// </summary>
        /// <param name="eType">Type of the receiver solution.</param>
        public void SetSolutionType(rtkSolutionType eType)
        {
            m_eSolutionType = eType;
        }

        /// <summary>
        /// Sets the DOP values - Horizontal, vertical and position
        /// </summary>
        /// <param name="dHdop">The horizontal dilution of precision.</param>
        /// <param name="dVdop">The vertical dilution of precision.</param>
        /// <param name="dPdop">The position dilution of precision.</param>
        public void SetDopValues(double dHdop, double dVdop, double dPdop)
        {
            m_dHdop = dHdop;
            m_dVdop = dVdop;
            m_dPdop = dPdop;
        }

        /// <summary>
        /// Sets the Satellite info - Number of satellites locked and number of satellites
        /// visible.
        /// </summary>
        /// <param name="iNumSatLock">Number of satellites locked.</param>
        /// <param name="iNumSatAvail">Number of satellites available.</param>
        public void SetSatInfo(int iNumSatLock, int iNumSatAvail)
        {
            m_iNumSatLock = iNumSatLock;
            m_iNumSatAvail = iNumSatAvail;
        }

        /// <summary>
        /// Sets the sigma n, sigma e and sigma u values.
        /// </summary>
        /// <param name="fSigmaN">The  sigma n value along north axis.</param>
        /// <param name="fSigmaE">The sigma e value along east axis.</param>
        /// <param name="fSigmaU">The sigma u value along up axis.</param>
        public void SetSigmaValues(float fSigmaN, float fSigmaE, float fSigmaU)
        {
            m_fSigmaN = fSigmaN;
            m_fSigmaE = fSigmaE;
            m_fSigmaU = fSigmaU;
        }

        /// <summary>
        /// Sets the gps time info.
        /// </summary>
        /// <param name="gpsTime">The GPS time.</param>
        /// <param name="gpsWeek">The GPS week.</param>
        /// <param name="utcOffset">The UTC offset.</param>
        /// <param name="tickCount">The tick count.</param>
        public void SetGpsTime(int gpsTime, int gpsWeek, int utcOffset, uint tickCount)
        {
            m_lGpsTime = gpsTime;
            m_iGpsWeek = gpsWeek;
            m_iUTCOffset = utcOffset;
        }

        /// <summary>
        /// Set the parameter associated with the reciver status and error
        /// </summary>
        /// <param name="mode">mode of the reciever.</param>
        /// <param name="iBattery">Internal battery percentage</param>
        /// <param name="dFreeMemory">Free memory in decimal hour</param>
        /// <param name="iReception">Percentage os the reception</param>
        /// <param name="dLatency">Signal latency</param>
        /// <param name="portStatus">Portstatus is on or off</param>
        public void SetReceiverInfo(rtkReceiverMode mode, int iBattery, double dFreeMemory, int iReception, double dLatency, bool portStatus)
        {
            m_receiverMode = mode;
            m_iBattery = iBattery;
            m_dFreeMemoryInDecHrs = dFreeMemory;
            m_iReception = iReception;
            m_dSignalLatency = dLatency;
            m_iPortStatus = portStatus;
        }

    }

    public class gpsSvInfo
    {
        public int m_iPrn;
        public double m_dAzi;
        public double m_dElev;
        public double m_dSnr;
        public bool m_bUsedInPos;
        public bool m_bUsedInFix;
        public bool m_bHealthy; // Boolean value to determine, if the satellite is healthy
        public rtkSvType m_svType;

        /// <summary>
        /// Initializes a new instance of the <see cref="gpsSvInfo"/> class.
        /// </summary>
        public gpsSvInfo()
        {
            m_dAzi = NLConstants.MISSING_VALUE;
            m_dElev = NLConstants.MISSING_VALUE;
            m_dSnr = NLConstants.MISSING_VALUE;
            m_bUsedInPos = false;
            m_bUsedInFix = false;
            m_bHealthy = false;
        }

        /// <summary>
        /// Sets the PRN.
        /// </summary>
        /// <param name="iPrn">The prn number.</param>
        /// <param name="svType">The sv constellation type.</param>
        public void SetPrn(int iPrn, rtkSvType svType)
        {
            m_iPrn = iPrn;
            m_svType = svType;
        }

        /// <summary>
        /// Sets the General information of Satellite.
        /// </summary>
        /// <param name="dAzi">The azimuth (Sat).</param>
        /// <param name="dElev">The elevation (Sat).</param>
        /// <param name="dSnr">The signal strength to noise ratio (Sat).</param>
        /// <param name="bUseInPos">Set to true if the satellite is used in the position solution.</param>
        /// <param name="bUseInFix">Set to true if the satellite is used in the fix.</param>
        /// <param name="bHealthy">This is a bool which is set to true
        /// if the srceiver receives clear health status of the sat</param>
        public void SetSvInfo(double dAzi, double dElev, double dSnr,
            bool bUseInPos, bool bUseInFix, bool bHealthy)
        {
            m_dAzi = dAzi;
            m_dElev = dElev;
            m_dSnr = dSnr;
            m_bUsedInPos = bUseInPos;
            m_bUsedInFix = bUseInFix;
            m_bHealthy = bHealthy;
        }
    }
}
