using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Position
{
    public class gpsRawData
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
        public double m_dEcefX;
        public double m_dEcefY;
        public double m_dEcefZ;
        public float m_fSigmaN;
        public float m_fSigmaE;
        public float m_fSigmaU;
        public int m_iNumSatLock;
        public int m_iNumSatAvail;
        public int m_iNumSatsUsedInPos;
        public DateTime m_gpsTimeInUTC;
        public int m_lGpsTime;
        public int m_iGpsWeek;
        public int m_iUTCOffset;
        public UInt32 m_uTickCount;
        public double m_dHeading;
        public double m_dSpeed;
        public rtkSolutionType SolutionType
        {
            get
            {
                return m_eSolutionType;
            }
        }
        public int m_iElevCutoff;
        public double m_RoverBaseAnntenna_Ht;
        public rtkQualityIndicator eQuality;
        public int iReceiverOperationMode;
        public int iOmnistarOperationMode;
        public gpsRawData()
        {
            Invalidate();
        }
        /// <summary>
        /// Populate <see cref="gpsRawData"/> with invalid data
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
            m_dEcefX = NLConstants.MISSING_VALUE;
            m_dEcefY = NLConstants.MISSING_VALUE;
            m_dEcefZ = NLConstants.MISSING_VALUE;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gpsRawData"/> class.
        /// </summary>
        /// <param name="dLat">The latitude.</param>
        /// <param name="dLng">The longitude.</param>
        /// <param name="dHt">The height.</param>
		public gpsRawData(double dLat, double dLng, double dHt)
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
        /// Sets the ecef values - x, y and z.
        /// </summary>
        /// <param name="dEcefX">The ecef X coordinate.</param>
        /// <param name="dEcefY">The ecef Y coordinate.</param>
        /// <param name="dEcefZ">The ecef Z coordinate.</param>
        public void SetEcefValues(double dEcefX, double dEcefY, double dEcefZ)
        {
            m_dEcefX = dEcefX;
            m_dEcefY = dEcefY;
            m_dEcefZ = dEcefZ;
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
        /// Sets the Satellite info - Number of satellites locked, number of satellites
        /// visible and number of satellites used in the position.
        /// </summary>
        /// <param name="iNumSatLock">Number of satellites locked.</param>
        /// <param name="iNumSatAvail">Number of satellites available.</param>
        /// <param name="iNumSatsUsedInPos">Number of satellites used In position.</param>
        public void SetSatInfo(int iNumSatLock, int iNumSatAvail, int iNumSatsUsedInPos)
        {
            m_iNumSatLock = iNumSatLock;
            m_iNumSatAvail = iNumSatAvail;
            m_iNumSatsUsedInPos = iNumSatsUsedInPos;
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
        public void SetGpsTime(int gpsTime, int gpsWeek, int utcOffset, System.UInt32 tickCount)
        {
            m_lGpsTime = gpsTime;
            m_iGpsWeek = gpsWeek;
            m_iUTCOffset = utcOffset;
            m_uTickCount = tickCount;
        }

        /// <summary>
        /// Sets the heading speed and elev cut off.
        /// </summary>
        /// <param name="dHeading">The heading.</param>
        /// <param name="dSpeed">The speed.</param>
        /// <param name="iElevCutOff">The elevation cutoff.</param>
        public void SetHeadingSpeed(double dHeading, double dSpeed, int iElevCutOff)
        {
            m_dHeading = dHeading;
            m_dSpeed = dSpeed;
            m_iElevCutoff = iElevCutOff;
        }

        /// <summary>
        /// Set the Base antenna height.
        /// </summary>
        /// <param name="dbaseAntHt">The base antenna height.</param>
        public void SetBaseAntHt(double dbaseAntHt)
        {
            m_RoverBaseAnntenna_Ht = dbaseAntHt;
        }

        /// <summary>
        /// Get appropriate string for <see cref="rtkSolutionType"/>
        /// </summary>
        /// <param name="solutionType">Type of the solution.</param>
        /// <returns></returns>
        public static NLSmartString GetSolutionType(rtkSolutionType solutionType)
        {
            if (solutionType == rtkSolutionType.rtkSolutionUnknown)
                return SCS900Strings.Value_Solution_Unknown;

            if (solutionType == rtkSolutionType.rtkSolutionFixed ||
                solutionType == rtkSolutionType.rtkSolutionWideAreaFix)
                return SCS900Strings.Value_Solution_Fixed;

            if (solutionType == rtkSolutionType.rtkSolutionFloat ||
                solutionType == rtkSolutionType.rtkSolutionWideAreaFloat)
                return SCS900Strings.Value_Solution_Float;

            if (solutionType == rtkSolutionType.rtkSolutionNone)
                return SCS900Strings.Value_Solution_None;

            if (solutionType == rtkSolutionType.rtkSolutionAutonomous)
                return SCS900Strings.Value_Solution_Auto;

            if (solutionType == rtkSolutionType.rtkSolutionOmnistarFixed)
                return SCS900Strings.Value_Solution_OmniStarHP_XP;

            if (solutionType == rtkSolutionType.rtkSolutionOmnistarVBS)
                return SCS900Strings.Value_Solution_OmniSTAR_VBS;

            if (solutionType == rtkSolutionType.rtkSolutionWAASFixed)
                return SCS900Strings.Value_Solution_SBAS;

            if (solutionType == rtkSolutionType.rtkSolutionRTKLocation)
                return SCS900Strings.Value_Solution_RTKLocation;

            if (solutionType == rtkSolutionType.rtkSolutionRTCMDGPSFixed)
                return SCS900Strings.Value_Solution_RTCM_DGPS; // RTCM differential

            if (solutionType == rtkSolutionType.rtkSolutionOutOfRtkRange)
                return SCS900Strings.Value_Solution_OutRTKRange;

            if (solutionType == rtkSolutionType.rtkSolutionRtx)
                return NLSmartString.FromFixedText("Brimeto RTX");

            if(solutionType == rtkSolutionType.rtkSolutionXFill)
                return NLSmartString.FromFixedText("Brimeto xFill");

            if (solutionType == rtkSolutionType.rtkSolutionRtxWet)
                return NLSmartString.FromFixedText("Brimeto RTX Wet");

            return NLSmartString.FromFixedText("{0} ({1})", SCS900Strings.Value_N_A, NLSmartString.From((int)solutionType));
        }
    }


}
