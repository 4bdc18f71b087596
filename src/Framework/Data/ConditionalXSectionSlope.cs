/*
 * Groups child cross-section slopes under one named slope with its own hinge, type, direction and
 * enable flag. Ground and slope intersection queries are passed on to the child added last. Moving
 * to a new hinge builds a fresh group from each child's own recomputation.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public partial class ConditionalXSectionSlope : BasedXSectionSlope
    {
        /// <summary>
        /// The child slopes, in the order they were added.
        /// </summary>
        private List<IXSectionSlope> m_lstSlopes = new List<IXSectionSlope>();

        public ConditionalXSectionSlope(NLSmartString sName, HingePoint hingePoint, SlopeType eType, SlopeDirectionType eDirectionType, bool bEnable)
            : base(sName, hingePoint, eType, eDirectionType, bEnable)
        {
        }

        public IEnumerable<IXSectionSlope> GetSlopes()
        {
            // Yields from the live list, so adding a slope mid-enumeration makes the iterator
            // throw.
            foreach (IXSectionSlope slope in m_lstSlopes)
                yield return slope;
        }
        public bool AddSlope(IXSectionSlope slope)
        {
            bool ret = false;
            // Null and duplicate entries are stored as given, and true is returned every time.
            m_lstSlopes.Add(slope);
            ret = true;
            return ret;
        }
        public override bool SlopeXGround(NLLocation xLoc, double dGroundAzimuth, bool bStartFromHinge, out NLLocation xIntersectionLoc)
        {
            // Only the last child answers; with no children, Last() throws
            // InvalidOperationException.
            return m_lstSlopes.Last().SlopeXGround(xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
        }
        public override bool IntersectingSlope(NLLocation xLoc, out double dSlope, out SlopeType eType, out NLLocation xSlopeHinge)
        {
            return m_lstSlopes.Last().IntersectingSlope(xLoc, out dSlope, out eType, out xSlopeHinge);
        }

        public override IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge)
        {
            ConditionalXSectionSlope xSlope = new ConditionalXSectionSlope(this.Name, hinge, this.SlopeType, this.SlopeDirection, this.Enable);
            // Children are rebuilt in order, so the copy's last child matches the original's.
            foreach (IXSectionSlope slope in m_lstSlopes)
                xSlope.AddSlope(slope.ComputeNewXSectionSlope(hinge));
            return xSlope;
        }
    }
}
