// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A plan box spanned by points.
    /// </summary>
    public class NLBoundary
    {
        private readonly double m_minX;
        private readonly double m_maxX;
        private readonly double m_minY;
        private readonly double m_maxY;

        /// <summary>The box spanned by two points.</summary>
        public NLBoundary(NLLocation p1, NLLocation p2)
        {
            m_minX = Math.Min(p1.x, p2.x);
            m_maxX = Math.Max(p1.x, p2.x);
            m_minY = Math.Min(p1.y, p2.y);
            m_maxY = Math.Max(p1.y, p2.y);
        }

        /// <summary>The box grown to include the point.</summary>
        public NLBoundary(NLBoundary boundary, NLLocation p)
        {
            m_minX = Math.Min(boundary.m_minX, p.x);
            m_maxX = Math.Max(boundary.m_maxX, p.x);
            m_minY = Math.Min(boundary.m_minY, p.y);
            m_maxY = Math.Max(boundary.m_maxY, p.y);
        }

        /// <summary>True when the point lies in the box (edges included).</summary>
        public bool PointWithinBoundary2D(NLLocation p)
        {
            return p != null && p.x >= m_minX && p.x <= m_maxX && p.y >= m_minY && p.y <= m_maxY;
        }
    }
}
