/*
 * Wraps one workflow-args object so callers can set a parameter and apply it in one call. Each
 * typed setter stores the value and then applies that parameter, saving just calls ValidateParams,
 * and resetting only clears.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow
{
	public class WorkflowArgsQuickModifier
	{
		private readonly BaseWorkflowArgs argsToBeModified;

		public WorkflowArgsQuickModifier(BaseWorkflowArgs args)
		{
			this.argsToBeModified = args;
		}

		public void SetValue(Param param, NLSmartString value)
		{
			argsToBeModified.SetParamText(param, value);
			argsToBeModified.ApplyParam(param);
		}
		public void SetFixedTextValue(Param param, string value)
		{
			// Wraps the plain string as fixed text and reuses SetValue, so it gets the same apply
			// step.
			this.SetValue(param, NLSmartString.FromFixedText(value));
		}
		public void SetIntValue(IntParam param, int value)
		{
			argsToBeModified.SetParamValue(param, value);
			argsToBeModified.ApplyParam(param);
		}
		public void SetDoubleValue(DoubleParam param, double value)
		{
			argsToBeModified.SetParamValue(param, value);
			argsToBeModified.ApplyParam(param);
		}
		public void SetBoolValue(BoolParam param, bool value)
		{
			argsToBeModified.SetParamValue(param, value);
			argsToBeModified.ApplyParam(param);
		}

		public void QuickSaveSetting()
		{
			argsToBeModified.ValidateParams();
		}

		public void ResetParamValue(Param param)
		{
			// Unlike the setters, no ApplyParam call follows the clear.
			argsToBeModified.ClearParam(param);
		}
	}
}
