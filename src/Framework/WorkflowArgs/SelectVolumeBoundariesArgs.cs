using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// contains the list of polylines the user selected as volume boundaries.
    /// </summary>
    public class SelectVolumeBoundariesArgs : BaseWorkflowArgs
    {
        public const string SelectedVolumeBoundaries = "SelectedVolumeBoundaries";

        public SelectVolumeBoundariesArgs()
        {
            AddDataType(SelectedVolumeBoundaries, typeof(List<IGCPolyline>));
        }
    }
}
