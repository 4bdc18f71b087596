using System;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// This structure is used to contain Total Station shot data
    /// </summary>
    public class TSShotData
    {
        public bool m_bValidData;               // true if the shot data is valid

        // shot data in convenient units
        public double m_dAngleRight;                // right angle, unit: degree
        public double m_dZenithAngle;               // zenith angle, unit: degree (ISO format)
        public double m_dSlopeDistance;             // slope distance, unit: m
        public double m_dHorizontalDistance;    // horizontal distance, unit: m
        public double m_dVerticalDistance;          // vertical distance, unit: m

        // raw shot data expressed in seconds or millimeters
        public double m_dRawAngleRight;             // raw right angle value, unit: a second
        public double m_dRawZenithAngle;            // raw zenith angle valie, unit: a second
        public double m_dRawSlopeDistance;          // raw slope distance, unit: mm
        public double m_dRawHorizontalDistance; // raw horizontal distance, unit: mm
        public double m_dRawVerticalDistance;       // raw vertical distance, unit: mm

        // the tick count indicating when we look at the UTC time
        public DateTime m_shotTimeInUTC;
        public uint m_shotTimeTickCount;        // unit: ms, the 32bit tick count value, 
                                                                // the tick will be reset to 0 when the TS is power-off or reset

        public bool m_bAngleOnly;               // ture if measured by using TSManager::MeasAngle
        public bool m_bIsInDRMode;                  // true if EDM distance is displayed as double of slope distance but actual slope distance is 0 (TCA1800DR)

        public TSShotData()
        {
            Invalidate();

            // not angle only mode, this variable was expolicitly initialized because 
            // this is valid to both Angle mode or completly initialized mode
            m_bAngleOnly = false;
        }


        /// <summary>
        /// set all data to invalid
        /// </summary>
        /// <return>None</return>
        public void Invalidate()
        {
            m_bValidData = false;

            // shot data in convenient units
            m_dAngleRight = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                                   // right angle, unit: degree
            m_dZenithAngle = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                                  // zenith angle, unit: degree (ISO format)
            m_dSlopeDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                                // slope distance, unit: m
            m_dHorizontalDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                   // horizontal distance, unit: m
            m_dVerticalDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                             // vertical distance, unit: m

            // raw shot data expressed in seconds or millimeters
            m_dRawAngleRight = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                                // raw right angle value, unit: a second
            m_dRawZenithAngle = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                               // raw zenith angle valie, unit: a second
            m_dRawSlopeDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                             // raw slope distance, unit: mm
            m_dRawHorizontalDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                    // raw horizontal distance, unit: mm
            m_dRawVerticalDistance = Brimeto.Notelib.NLConstants.MISSING_VALUE;                                      // raw vertical distance, unit: mm

            m_bAngleOnly = false;
        }
    }
}
