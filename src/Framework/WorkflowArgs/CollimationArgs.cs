#region Namespaces
using Microsoft.Win32;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.Notelib;
#endregion Namespaces

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Parameters for Collimation workflow.
    /// </summary>
    public class CollimationArgs : BaseWorkflowArgs
    {
        #region Parameter Declarations

        /// <summary>
        /// The Value of the Horizontal Error before Collimation.
        /// </summary>
        public static DoubleParam OldHError = new DoubleParam("OldHError", null);

        /// <summary>
        /// The Value of the Vertical Error before Collimation.
        /// </summary>
        public static DoubleParam OldVError = new DoubleParam("OldVError", null);

        /// <summary>
        /// The Value of the Horizontal Error after Collimation.
        /// </summary>
        public static DoubleParam NewHError = new DoubleParam("NewHError", null);

        /// <summary>
        /// The Value of the Vertical Error after Collimation.
        /// </summary>
        public static DoubleParam NewVError = new DoubleParam("NewVError", null);

        /// <summary>
        /// The Number of Measurement Sets to Control the Accuracy of Collimation.
        /// </summary>
        public static IntParam MeasurementSets = new IntParam("MeasurementSets", null, 3);

        /// <summary>
        /// The Value of whether Got a Collimation Error after Collimation.
        /// </summary>
        public static BoolParam GotError = new BoolParam("GotError", null, false);

        /// <summary>
        /// The Value of whether the Collimation Error is Too Large.
        /// </summary>
        public static BoolParam ErrorTooLarge = new BoolParam("ErrorTooLarge", null, false);

        #endregion Parameter Declarations

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CollimationArgs" /> class.
        /// </summary>
        public CollimationArgs()
            : base()
        {
            //Add all parameters here
            AddParam(OldHError);
            AddParam(OldVError);
            AddParam(NewHError);
            AddParam(NewVError);
            AddParam(MeasurementSets);
            AddParam(GotError);
            AddParam(ErrorTooLarge);
        }

        #endregion Public Constructors
    }
}
