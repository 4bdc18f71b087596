using System;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources.Strings;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Holds the arguments needed to start the instrument elevation workflow
    /// </summary>
    public class InstrumentElevationArgs : BaseWorkflowArgs
    {
        // last instrument elev param - set after the user finishes setting it & passed in from outside
        public const string LastElevation = "LastElevation";

        public InstrumentElevationArgs()
        {
            AddDataType(LastElevation, typeof(Double));
        }
    }
}
