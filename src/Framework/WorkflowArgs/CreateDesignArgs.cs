/*
 * Defines the arguments for the create design workflow; its constructor registers the selected
 * design parameter and typed entries for an instruction and a design-created handler.
 */
using Brimeto.Notelib;

using Brimeto.TELMELIX.Framework.Workflow;



namespace Brimeto.TELMELIX.Framework.WorkflowArgs

{
    /// <summary>

    /// Create Design (Edit Design) arguments.

    /// </summary>

    public class CreateDesignArgs : BaseWorkflowArgs

    {

        public const string INSTRUCTION = "Instruction";



        public const string ON_DESIGN_CREATED_EVENT_HANDLER = "OnDesignCreatedEventHandler";



        public CreateDesignArgs()

        {

            // Reuses the SelectedDesign key from OpenWOWorkflowArgs instead of declaring its own.
            AddParam(OpenWOWorkflowArgs.SelectedDesign);

            AddDataType(INSTRUCTION, typeof(NLSmartString));

            AddDataType(ON_DESIGN_CREATED_EVENT_HANDLER, typeof(OnDesignCreatedEventHandler));

        }

    }

}
