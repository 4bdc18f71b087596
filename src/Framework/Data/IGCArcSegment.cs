using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Arc segment whose RadiusPoint is the centre of the arc.
    /// </summary>
    public interface IGCArcSegment : IGCSegment
    {
        #region Properties
        /// <summary>
        /// Gets the radius.
        /// </summary>
        double Radius { get; }

        /// <summary>
        /// Gets a value that indicates whether the arc segment is left or not
        /// </summary>
        bool Left { get; }

        /// <summary>
        /// Gets the center of radius point.
        /// </summary>
        NLLocation RadiusPoint { get; }
        #endregion
    }
}
