/*
 * Passes every location, azimuth and station argument unchanged to the base line segment and adds
 * one flag, fixed at construction, marking the segment as a tangent.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class InspectionLineSegment : NLLineSegment
    {
        private bool isTangentSegment;
        /// <summary>
        /// The property has no setter, so only the constructor can set the flag.
        /// </summary>
        public bool IsTangentSegment { get { return isTangentSegment; } }

        public InspectionLineSegment(NLLocation L1, NLLocation L2, bool bUsePrevAzimuth,
            double dStartStation, double dEndStation, bool bIsTangentSegment)
            : base(L1, L2, bUsePrevAzimuth, dStartStation, dEndStation)
        {
            isTangentSegment = bIsTangentSegment;
        }
    }
}
