/*
 * Holds one corner of a slope: the corner's station point, two azimuths, a bisector azimuth and
 * the corner type. The constructor keeps the azimuths in the caller's order and also stores them
 * sorted into small and large. All fields are read-only apart from the two raw azimuths, and no
 * code writes those after the constructor.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class SlopeCorner
    {
        private readonly StationPoint m_cornerPt;
        private double m_dAzimuth1;
        private double m_dAzimuth2;

        private readonly double m_dSmallAzimuth;
        private readonly double m_dLargeAzimuth;
        private readonly double m_dBisectorAzimuth;

        private readonly SlopeCornerType m_eSlopeCornerType;

        public StationPoint CornerPt { get { return m_cornerPt; } }
        public double Azimuth1 { get { return m_dAzimuth1; } }
        public double Azimuth2 { get { return m_dAzimuth2; } }
        public double SmallAzimuth { get { return m_dSmallAzimuth; } }
        public double LargeAzimuth { get { return m_dLargeAzimuth; } }
        public double BisectorAzimuth { get { return m_dBisectorAzimuth; } }

        public SlopeCornerType CornerType { get { return m_eSlopeCornerType; } }

        public bool IsSlopeInsideCorner
        {
            get
            {
                return (m_eSlopeCornerType == SlopeCornerType.SLOPE_INSIDE_CORNER);
            }
        }

        public bool IsSlopeOutsideCorner
        {
            get
            {
                // An outside-typed corner also has to pass the sharp-corner test on the two raw
                // azimuths, so an outside corner can still report false here.
                return ((m_eSlopeCornerType == SlopeCornerType.SLOPE_OUTSIDE_CORNER) &&
                        (NLMath.IsSharpCornerAngle(m_dAzimuth1, m_dAzimuth2)));
            }
        }

        public SlopeCorner(StationPoint cornerPt, double dAzimuth1, double dAzimuth2, double dBisector, SlopeCornerType eCornerType)
        {
            m_cornerPt = cornerPt;
            m_dAzimuth1 = dAzimuth1;
            m_dAzimuth2 = dAzimuth2;

            // The swap only changes the local parameters, after the fields have been set. For
            // example, with azimuths 3.0 and 1.0, Azimuth1 stays 3.0, SmallAzimuth becomes 1.0 and
            // LargeAzimuth becomes 3.0.
            bool bSwap = (dAzimuth1 > dAzimuth2);
            if (bSwap == true)
                NLMath.Swap(ref dAzimuth1, ref dAzimuth2);

            m_dSmallAzimuth = dAzimuth1;
            m_dLargeAzimuth = dAzimuth2;

            m_dBisectorAzimuth = dBisector;

            m_eSlopeCornerType = eCornerType;
        }
    }
}
