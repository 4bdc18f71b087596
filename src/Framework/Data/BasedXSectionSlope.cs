using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// IXSectionSlope abstract implementation
    /// </summary>
    public abstract class BasedXSectionSlope : IXSectionSlope
    {
        private readonly NLSmartString _sName;
        private readonly HingePoint _hingePoint;
        private readonly SlopeDirectionType _eDirectionType;
        private readonly SlopeType _eType;
        /// <summary>
        /// Null until a template slope is attached; AttachTemplateSlope with null detaches it
        /// again.
        /// </summary>
        private IXSectionSlope _tmpSlope;
        /// <summary>
        /// Set to true by the constructor without an enable flag.
        /// </summary>
        private bool _bEnable;

        /// <summary>
        /// Represents the name of this slope
        /// </summary>
        public NLSmartString Name { get { return _sName; } }

        /// <summary>
        /// Represents the hinge point of this slope
        /// </summary>
        public HingePoint HingePoint { get { return _hingePoint; } }

        /// <summary>
        /// Gets direction type
        /// </summary>
        public SlopeDirectionType SlopeDirection {get { return _eDirectionType; }}

        #region IXSectionSlope

        /// <summary>
        /// Gets current slope type
        /// </summary>
        public SlopeType SlopeType {get { return _eType; }}

        /// <summary>
        /// Gets template slope
        /// </summary>
        public IXSectionSlope GetTemplateSlope {get { return _tmpSlope;}}

        /// <summary>
        /// Attaches/detaches template slope definition
        /// </summary>
        /// <param name="tmpSlope">template slope</param>
        public void AttachTemplateSlope(IXSectionSlope tmpSlope)
        {
            _tmpSlope = tmpSlope;
        }

        /// <summary>
        /// Gets or sets the value indicates if this slope is enabled
        /// </summary>
        public bool Enable { get { return _bEnable; } set { _bEnable = value; } }

        /// <summary>
        /// Returns true if slope is elevation fixed, 
        /// false for slope ratio fixed.
        /// </summary>
        /// <param name="xLoc">source location</param>
        /// <param name="dGroundAzimuth">azimuth of line down/up the ground,
        /// azimuth defines direction</param>
        /// <param name="bStartFromHinge">continue slope computation from 
        /// the hinge point: true to compute from scratch (no matter what slope u have)
        /// or false</param>
        /// <param name="xIntersectionLoc">interaction points</param>
        /// <returns>True if lines are crossing</returns>
        public abstract bool SlopeXGround(NLLocation xLoc, double dGroundAzimuth, bool bStartFromHinge, out NLLocation xIntersectionLoc);

        /// <summary>
        /// Gets the current slope (spefified after call method SlopeXGround)
        /// </summary>
        /// <param name="xLoc">point to search</param>
        /// <param name="dSlope">value of slope</param>
        /// <param name="eType">slope type</param>
        /// <param name="xSlopeHinge">point of modification (intersection)</param>
        /// <returns>True if slope intersect location</returns>
        public abstract bool IntersectingSlope(NLLocation xLoc, out double dSlope, out SlopeType eType, out NLLocation xSlopeHinge);

        /// <summary>
        /// Creates new slope
        /// </summary>
        /// <param name="hinge">new hinge point</param>
        /// <returns>new instance of slope</returns>
        public abstract IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge);

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BasedXSectionSlope(
            NLSmartString sName,
            HingePoint hingePoint,
            SlopeType eType,
            SlopeDirectionType eDirectionType)
        {
            _sName = sName;
            _eDirectionType = eDirectionType;
            _hingePoint= hingePoint;
            _eType = eType;
            // Every slope starts with no template attached.
            _tmpSlope = null;
            _bEnable = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BasedXSectionSlope(
            NLSmartString sName,
            HingePoint hingePoint,
            SlopeType eType,
            SlopeDirectionType eDirectionType,
            bool bEnable)
        {
            _sName = sName;
            _eDirectionType = eDirectionType;
            _hingePoint = hingePoint;
            _eType = eType;
            _tmpSlope = null;
            _bEnable = bEnable;
        }

        #region Methods 

        /// <summary>
        /// Returns True if direction is left (for angle different from 0)
        /// </summary>
        /// <returns></returns>
        public bool IsLeftDirection()
        {
            // A direction that is neither Left nor Right makes both this and IsRightDirection
            // false, which turns off the back-running check in SlopeXGroundFromHingeLoc.
            return _eDirectionType == SlopeDirectionType.Left;
        }

        /// <summary>
        /// Returns True if direction is right (for angle different from 0)
        /// </summary>
        /// <returns></returns>
        public bool IsRightDirection()
        {
            return _eDirectionType == SlopeDirectionType.Right;
        }

        /// <summary>
        /// Returns true if slope is elevation fixed, 
        /// false for slope ratio fixed.
        /// </summary>
        /// <param name="xLoc">source location</param>
        /// <param name="xIntersectionLoc"></param>
        /// <returns>True if crossing</returns>
        public bool SlopeXGround(NLLocation xLoc, out NLLocation xIntersectionLoc)
        {
            // Uses ground azimuth 0 and computes from the hinge.
            return SlopeXGround(xLoc, true, out xIntersectionLoc);
        }

        /// <summary>
        /// Returns true if slope is elevation fixed, 
        /// false for slope ratio fixed.
        /// </summary>
        /// <param name="xLoc">source location</param>
        /// <param name="bStartFromHinge">continue slope computation from 
        /// the hinge point: true to compute from scratch (no matter what slope u have)
        /// or false</param>
        /// <param name="xIntersectionLoc"></param>
        /// <returns>True if crossing</returns>
        public virtual bool SlopeXGround(NLLocation xLoc, bool bStartFromHinge, out NLLocation xIntersectionLoc)
        {
            // Ground azimuth 0 is passed on to the abstract overload; what that azimuth means is
            // left to the subclass.
            return SlopeXGround(xLoc, 0, bStartFromHinge, out xIntersectionLoc);
        }

        /// <summary>
        /// Like SlopeXGround with default value of bStartFromHinge (true)
        /// </summary>
        public bool SlopeXGround(NLLocation xLoc, double dAngle, out NLLocation xIntersectionLoc)
        {
            // Starts from the hinge, as the first overload does.
            return SlopeXGround(xLoc, dAngle, true, out xIntersectionLoc);
        }

        /// <summary>
        /// Returns true if slope is elevation fixed, 
        /// false for slope ratio fixed.
        /// </summary>
        /// <param name="xLoc1">source location</param>
        /// <param name="xLoc2">source location</param>
        /// <param name="bStartFromHinge"> continue slope computation from the hinge point:
        /// bStartFromHinge = true   compute from scratch (no matter what slope u have),
        /// bStartFromHinge = false  add to the prev location 
        /// </param>
        /// <param name="xIntersectionLoc"></param>
        /// <returns>True if crossing</returns>
        public virtual bool SlopeXLine(NLLocation xLoc1, NLLocation xLoc2,  bool bStartFromHinge, out NLLocation xIntersectionLoc)
        {
            // The ground line runs from xLoc1 toward xLoc2, so swapping the points reverses the
            // azimuth passed on.
            double dAzimuth = xLoc1.Azimuth(xLoc2);
            return SlopeXGround(xLoc1, dAzimuth, bStartFromHinge, out xIntersectionLoc);
        }

        /// <summary>
        /// Returns true if slope is elevation fixed, 
        /// false for slope ratio fixed.
        /// </summary>
        /// <param name="xHingeLoc">hinge location</param>
        /// <param name="dSlopeAzimuth">slope azimuth</param>
        /// <param name="xLoc">source location</param>
        /// <param name="dGroundAzimuth">line down/up the ground, azimuth defines direction</param>
        /// <param name="bStartFromHinge">continue slope computation from 
        ///  the hinge point: true to compute from scratch (no matter what slope u have)
        ///  or false</param>
        /// <param name="xIntersectionLoc">out param, invalid location if returns FALSE</param>
        /// <returns>True if crossing</returns>
        protected bool SlopeXGroundFromHingeLoc(NLLocation xHingeLoc,
                                                double dSlopeAzimuth,
                                                NLLocation xLoc,
                                                double dGroundAzimuth,
                                                bool bStartFromHinge,
                                                out NLLocation xIntersectionLoc)
        {
            // Stays false unless the lines cross on the slope's own side of the hinge.
            bool returns = false;

            // Finds where the slope line through the hinge meets the ground line; lines that do
            // not cross give no hit.
            if (NLMath.LineXLine(xHingeLoc, dSlopeAzimuth, xLoc, dGroundAzimuth, out xIntersectionLoc))
            {
                // Check if the slope is not going back!
                if ((IsLeftDirection() && (xIntersectionLoc.x > xHingeLoc.x)) ||
                    (IsRightDirection() && (xIntersectionLoc.x < xHingeLoc.x)))
                {
                    // A crossing behind the hinge is not a hit. For a left slope with hinge x =
                    // 10, a crossing at x = 12 is rejected, while x = 8 is kept. The out value is
                    // replaced with an invalid location so callers never get that point.
                    xIntersectionLoc = NLLocation.GetInvalidLoc();
                    returns = false;
                }
                else
                {
                    // A crossing exactly at the hinge x is accepted for both directions.
                    returns = true;
                }
            }
            else
            {
                // The out value is always set to the invalid location when there is no hit, so
                // callers can rely on it.
                xIntersectionLoc = NLLocation.GetInvalidLoc();
                returns = false;
            }
            return returns;
        }

        /// <summary>
        /// Gets this slope`s extent
        /// </summary>
        public virtual NLExtents Extent
        {
            get
            {
                // The base extent holds only the hinge location; subclasses that reach farther
                // override this.
                NLExtents xExtents = new NLExtents();

                xExtents.AddPoint(HingePoint.xHingeLoc);
                return xExtents;
            }
        }

        #endregion
    }
}
