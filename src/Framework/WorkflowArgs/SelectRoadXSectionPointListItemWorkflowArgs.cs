/*
 * Extends the point-selection arguments with two more keys for cross-section work: a collection of
 * points and a cross-section plane, each registered with its type.
 */
#region Namespaces
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SelectRoadXSectionPointListItemWorkflowArgs : SelectPointListItemWorkflowArgs
    {
        #region Fields (2)

        public const string POINTS = "POINTS";
        public const string MAP_STATION_XPLANE = "MAP_STATION_XPLANE";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The call to base() runs first, so the three inherited keys are registered before these
        /// two.
        /// </summary>
        public SelectRoadXSectionPointListItemWorkflowArgs()
            : base()
        {
            AddDataType(POINTS, typeof(IEnumerable<TELMELIX.Framework.Data.IGCPoint>));
            AddDataType(MAP_STATION_XPLANE, typeof(Brimeto.TELMELIX.Framework.Data.IXSectionPlane));
        }

        #endregion
    }
}
