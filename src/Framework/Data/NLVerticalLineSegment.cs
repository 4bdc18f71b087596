using System;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Notelib vertical line segment
    /// </summary>
    public class NLVerticalLineSegment : SCS900PLineSegment
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="L1">First station-elevation PI</param>
        /// <param name="L2">Second station-elevation</param>
        /// <param name="dStartStation">Start station</param>
        /// <param name="dEndStation">End station</param>
        public NLVerticalLineSegment( Brimeto.Notelib.NLLocation L1, Brimeto.Notelib.NLLocation L2,
            double dStartStation, double dEndStation ) : base()
        {
            // set type
            m_type = SegmentType.ST_VERTICAL_LINE;

            // assign points
            V1 = L1;
            V2 = L2;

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

        public double Grade()
        {
            if (!ContainsStation(m_dStartStation))
                return Brimeto.Notelib.NLConstants.MISSING_VALUE;

            double dRun = Length;
            if (dRun == 0.0)
                return Brimeto.Notelib.NLConstants.MISSING_VALUE;

            double dRise = V2.z - V1.z;
            return dRise/dRun;
        }

        /// <summary>
        /// Get elevation at the station
        /// </summary>
        /// <param name="dStation">Station at which we need elevation</param>
        /// <param name="dElevation">Elevation at the station. Equal to INVALID_D if not found.</param>
        /// <param name="dGrade">Grade at the station.  Equal to INVALID_D if not found.</param>
        /// <returns>TRUE if elevation at the station is succesfully found</returns>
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
                    // compute ratio
                    double dRatio = ( dStation - m_dStartStation ) / dHorLen;

                    // compute grade
                    double dDeltaElev = V2.z - V1.z;
                    dGrade = dDeltaElev / dHorLen;

                    // compute elevation
                    dElevation = V1.z + dRatio * dDeltaElev;

                    bRetVal = true;
                }
            }
            else
                bRetVal = false;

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
            // second location
            double dNewLocX = V1.x + dRatio * ( V2.x - V1.x );
            double dNewLocY = V1.y + dRatio * ( V2.y - V1.y );
            double dNewLocZ = V1.z + dRatio * ( V2.z - V1.z );

            double dStartStation = m_dStartStation + ( m_dEndStation - m_dStartStation ) * dRatio;

            strError = "";
            Brimeto.Notelib.NLLocation NewL = new Brimeto.Notelib.NLLocation( dNewLocX, dNewLocY, dNewLocZ );
            NLVerticalLineSegment NewS = new NLVerticalLineSegment( NewL, V2, dStartStation, m_dEndStation );

            V2 = NewL;
            m_dEndStation = dStartStation;

            return NewS;
        }

        /// <summary>
        /// Create copy of the instance 
        /// </summary>
        /// <returns>Created copy of the instance</returns>
        public override SCS900PLineSegment CreateSegmentCopy()
        {
            SCS900PLineSegment Copy = new NLVerticalLineSegment( V1, V2, m_dStartStation, m_dEndStation );
            return Copy;
        }

        #endregion Public Methods & Properties
    }
}
