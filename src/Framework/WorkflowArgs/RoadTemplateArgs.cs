/*
 * Declares the data slots that a road template workflow uses: a template name, the template editor
 * and an export flag, with no settings-backed parameters.
 */
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Model;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Summary description for RoadTemplateArgs.
	/// </summary>
	public class RoadTemplateArgs : BaseWorkflowArgs
	{
		//workflow args data types
		public const string CurrentTemplateEditor = "CurrentTemplateEditor";
		public const string SelectedTemplateName = "SelectedTemplateName";

		//workflow args data
		public const string ShouldExportTemplate = "ShouldExportTemplate";


		/// <summary>
		/// Registers SelectedTemplateName as string, CurrentTemplateEditor as
		/// IKeyInRoadTemplateEditor and ShouldExportTemplate as bool.
		/// </summary>
		public RoadTemplateArgs()
		{
			this.AddDataType(RoadTemplateArgs.SelectedTemplateName, typeof(string));
			this.AddDataType(RoadTemplateArgs.CurrentTemplateEditor, typeof(IKeyInRoadTemplateEditor));
			this.AddDataType(RoadTemplateArgs.ShouldExportTemplate, typeof(bool));
		}
	}
}
