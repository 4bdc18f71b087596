using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.SCS910.CommonStore;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Line segment used in inspection, adding a read-only tangent-segment flag.
    /// </summary>
    public class InspectionLineSegment : NLLineSegment
    {
        private bool isTangentSegment;
        /// <summary>
        /// No setter, so callers cannot change the flag.
        /// </summary>
        public bool IsTangentSegment { get { return isTangentSegment; } }
    }
}
