using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Represent linear feature`s hing point for cross-section design
    /// </summary>
    public class HingePoint
    {
        /// <summary>
        /// Readonly, so a hinge never moves once built; a different hinge means a new HingePoint.
        /// </summary>
        private readonly NLLocation _xHingeLoc;

        /// <summary>
        /// Get the value of hing location
        /// </summary>
        public NLLocation xHingeLoc { get { return _xHingeLoc; } }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="xHingeLoc">hing location</param>
        public HingePoint(NLLocation xHingeLoc)
        {
            // The location is stored as given, with no validity check.
            _xHingeLoc = xHingeLoc;
        }
    }
}
