/*
 * Plain data holders for satellite counts, a geodetic position and per-axis sigmas. Satellite data
 * starts invalid. SetNumOfSats marks it valid and empties the list, so it must be called before
 * AddSvInfo for each new batch, or the entries just added would be wiped. A location built without
 * arguments has every coordinate set to the missing sentinel. Its validity checks treat a
 * coordinate as present only when it lies above that sentinel.
 */
namespace Brimeto.TELMELIX.Framework.Position
{
    public class gpsSvOutputData
    {
        public bool m_bValidData;

        public int m_iNumSatsLocked;

        public int m_iNumSatsUsedInPos;

        public int m_iNumSatsUsedInFix;

        /// <summary>
        /// Grows through AddSvInfo and is emptied on every SetNumOfSats call.
        /// </summary>
        public System.Collections.Generic.List<gpsSvInfo> m_svList;

        public gpsSvOutputData()
        {
            this.m_bValidData = false;
            this.m_iNumSatsLocked = 0;
            this.m_iNumSatsUsedInPos = 0;
            this.m_iNumSatsUsedInFix = 0;
            this.m_svList = new System.Collections.Generic.List<gpsSvInfo>();
        }

        /// <summary>
        /// Sets the valid flag even when every count is zero.
        /// </summary>
        public void SetNumOfSats(int iNumLocked, int iNumUsedInPos, int iNumUsedInFix)
        {
            this.m_bValidData = true;
            this.m_iNumSatsLocked = iNumLocked;
            this.m_iNumSatsUsedInPos = iNumUsedInPos;
            this.m_iNumSatsUsedInFix = iNumUsedInFix;
            this.m_svList.Clear();
        }

        public void AddSvInfo(gpsSvInfo svInfo)
        {
            this.m_svList.Add(svInfo);
        }
    }
    public class GeodeticLocation
    {
        public double m_dLatitude;
        public double m_dLongitude;
        public double m_dHeight;

        public GeodeticLocation()
        {
            this.m_dLatitude = Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE;
            this.m_dLongitude = Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE;
            this.m_dHeight = Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE;
        }

        public GeodeticLocation(double dLat, double dLng, double dHeight)
        {
            this.m_dLatitude = dLat;
            this.m_dLongitude = dLng;
            this.m_dHeight = dHeight;
        }

        public void SetGeoLocation(double dLat, double dLng, double dHeight)
        {
            this.m_dLatitude = dLat;
            this.m_dLongitude = dLng;
            this.m_dHeight = dHeight;
        }

        public bool IsValid3D()
        {
            // Uses a strict comparison with the sentinel itself, unlike IsMissingValue's limit, so
            // a height of -1e8 passes here yet counts as missing there.
            return m_dLatitude > Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE &&
                        m_dLongitude > Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE &&
                        m_dHeight > Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE;
        }

        /// <summary>
        /// Ignores height, so a location with only latitude and longitude set passes.
        /// </summary>
        public bool IsValid2D()
        {
            return m_dLatitude > Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE &&
                        m_dLongitude > Brimeto.TELMELIX.Framework.Base.Constants.MISSING_VALUE;
        }
    }
    public class CVariance
    {
        public double m_dSigmaN;

        public double m_dSigmaE;

        public double m_dSigmaU;

        /// <summary>
        /// Sigmas default to zero, not to the missing sentinel used by GeodeticLocation.
        /// </summary>
        public CVariance()
        {
            this.m_dSigmaN = 0.0;
            this.m_dSigmaE = 0.0;
            this.m_dSigmaU = 0.0;
        }

        public CVariance(double dSigmaN, double dSigmaE, double dSigmaU)
        {
            this.m_dSigmaN = dSigmaN;
            this.m_dSigmaE = dSigmaE;
            this.m_dSigmaU = dSigmaU;
        }

        public void SetVariances(double dSigmaN, double dSigmaE, double dSigmaU)
        {
            this.m_dSigmaN = dSigmaN;
            this.m_dSigmaE = dSigmaE;
            this.m_dSigmaU = dSigmaU;
        }
    }
}
