using System;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Vertical NL arc segment
    /// </summary>
    public class NLVerticalArcSegment : SCS900PLineSegment
    {
        #region Public fields
        /// <summary>
        /// Entering grade
        /// </summary>
        public double m_Grade1;
        /// <summary>
        /// Leaving grade
        /// </summary>
        public double m_Grade2;
        #endregion Public fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="L1">First PI point</param>
        /// <param name="L2">Second PI point</param>
        /// <param name="dGrade1">Entering grade</param>
        /// <param name="dGrade2">Leaving grade</param>
        /// <param name="dStartStation">Start station</param>
        /// <param name="dEndStation">End station</param>
        public NLVerticalArcSegment( Brimeto.Notelib.NLLocation L1, Brimeto.Notelib.NLLocation L2, double dGrade1, double dGrade2,
            double dStartStation, double dEndStation ) : base()
        {
            // set type
            m_type = SegmentType.ST_VERTICAL_ARC;

            // assign points
            V1 = L1;
            V2 = L2;
            m_Grade1 = dGrade1;
            m_Grade2 = dGrade2;

            // assign station limits
            m_dStartStation = dStartStation;
            m_dEndStation = dEndStation;
        }

        #endregion Constructors

        #region Public Methods & Properties

        /// <summary>
        /// Get horizontal length of the segmet
        /// </summary>
        public override double Length
        {
            get
            {
                return Math.Abs( m_dStartStation - m_dEndStation );
            }
        }

        /// <summary>
        /// Returns elevation and grade at the specified station
        /// </summary>
        /// <param name="dStation">Station</param>
        /// <param name="dElevation">Elevation</param>
        /// <param name="dGrade">Grade</param>
        /// <returns>TRUE to return elevation and grade</returns>
        public override bool ElevationAndGradeAtStation( double dStation, out double dElevation, out double dGrade )
        {
            // initialization
            bool bRetVal = false;
            dElevation = Brimeto.Notelib.NLConstants.MISSING_VALUE;
            dGrade = dElevation;

            // check is station in boundaries
            if ( ContainsStation( dStation ) )
            {
                // horizontal length
                double dHorLen = Length;
                if ( dHorLen == 0.0 )
                    bRetVal = false;
                else
                {
                    // compute rate of change
                    double dalfa = ( m_Grade2 - m_Grade1 ) / Length;

                    // station from the start point
                    double dInterval = dStation - m_dStartStation;

                    // z coord
                    dElevation = 0.5 * dalfa * dInterval * dInterval + m_Grade1 * dInterval + V1.z;

                    // grade
                    dGrade = dalfa * dInterval + m_Grade1;

                    bRetVal = true;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Translate line SCS900PLineSegment on the elevation coordinate
        /// </summary>
        /// <param name="dDeltaElevation">delta elevation</param>
        public override void TranslateElevation( double dDeltaElevation )
        {
            V1 = new Brimeto.Notelib.NLLocation( V1.x, V1.y, V1.z + dDeltaElevation );
            V2 = new Brimeto.Notelib.NLLocation( V2.x, V2.y, V2.z + dDeltaElevation );
        }

        /// <summary>
        /// Split the instance line SCS900PLineSegment
        /// </summary>
        /// <param name="dRatio">Split ratio</param>
        /// <param name="strError">String with error description</param>
        /// <returns>Right part of the splitted segment SCS900PLineSegment</returns>
        public override SCS900PLineSegment SplitSegment( double dRatio, out string strError )
        {
            // station at the second location
            double dNewStation = m_dStartStation + ( m_dEndStation - m_dStartStation ) * dRatio;

            double dNewElev = 0.0;
            double dNewGrade = 0.0;
            bool bFind = ElevationAndGradeAtStation( dNewStation, out dNewElev, out dNewGrade );
            if ( !bFind )
            {
                strError = PinPointFramework.GetText("WRN_SEGM_FAIL_SPLIT");
                return null;
            }
            else
            {
                // second location
                double dNewLocX = V1.x + dRatio * ( V2.x - V1.x );
                double dNewLocY = V1.y + dRatio * ( V2.y - V1.y );
                double dNewLocZ = dNewElev;

                // forth location and segment
                Brimeto.Notelib.NLLocation NewL = new Brimeto.Notelib.NLLocation( dNewLocX, dNewLocY, dNewLocZ );
                NLVerticalArcSegment NewS = new NLVerticalArcSegment( NewL, V2, dNewGrade, m_Grade2,
                    dNewStation, m_dEndStation );

                V2 = NewL;
                m_dEndStation = dNewStation;
                m_Grade2 = dNewGrade;

                strError = "";

                return NewS;
            }
        }

        /// <summary>
        /// Create copy of the instance 
        /// </summary>
        /// <returns>Created copy of the instance</returns>
        public override SCS900PLineSegment CreateSegmentCopy()
        {
            SCS900PLineSegment Copy = new NLVerticalArcSegment( V1, V2, m_Grade1, m_Grade2,
                m_dStartStation, m_dEndStation );
            return Copy;
        }

        #endregion Public Methods & Properties
    }
}
