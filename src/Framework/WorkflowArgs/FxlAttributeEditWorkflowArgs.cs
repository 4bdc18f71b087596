using System;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// The arguments for Bulk Fxl Attribute Editing.
	/// </summary>
	public class FxlAttributeEditWorkflowArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Argument for the edited attribute
		/// </summary>
		public const string FXL_EDITED_ATTRIBUTE = "FxlEditedAttribute";

		/// <summary>
		/// Argument for the edit title
		/// </summary>
		public const string FXL_ATTRIBUTE_EDIT_TITLE = "FxlAttributeEditTitle";

		/// <summary>
		/// Argument for whether the attributes are in the editor
		/// </summary>
		public const string FXL_ATTRIBUTES_IN_EDITOR = "FxlAttributesInEditor";

		/// <summary>
		/// Constructor
		/// </summary>
		public FxlAttributeEditWorkflowArgs()
		{ 
			AddDataType(FXL_EDITED_ATTRIBUTE, typeof(FxlCodeAttribute));
			AddDataType(FXL_ATTRIBUTES_IN_EDITOR, typeof(Boolean));
			AddParam(FxlAttributeEditTitle);
		}

		/// <summary>
		/// Constant
		/// </summary>
		public static StringParam FxlAttributeEditTitle = new StringParam(FXL_ATTRIBUTE_EDIT_TITLE, null, "");
    }
}
