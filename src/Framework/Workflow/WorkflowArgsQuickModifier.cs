using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow
{
	/// <summary>
	/// Each setter writes the value and then marks the parameter changed, creating it first if
	/// missing, so callers need no separate existence check.
	/// </summary>
	public class WorkflowArgsQuickModifier
	{
		private readonly BaseWorkflowArgs argsToBeModified;

		public WorkflowArgsQuickModifier(BaseWorkflowArgs args)
		{
			this.argsToBeModified = args;
		}

		public void SetValue(Param param, NLSmartString value)
		{
			argsToBeModified.SetOrAddValue(param, value);
			argsToBeModified.MarkChanged(param);
		}
		public void SetFixedTextValue(Param param, string value)
		{
			this.SetValue(param, NLSmartString.FromFixedText(value));
		}
		public void SetIntValue(IntParam param, int value)
		{
			argsToBeModified.SetOrAddInt(param, value);
			argsToBeModified.MarkChanged(param);
		}
		public void SetDoubleValue(DoubleParam param, double value)
		{
			argsToBeModified.SetOrAddDouble(param, value);
			argsToBeModified.MarkChanged(param);
		}
		public void SetBoolValue(BoolParam param, bool value)
		{
			argsToBeModified.SetOrAddBool(param, value);
			argsToBeModified.MarkChanged(param);
		}

		/// <summary>
		/// Saving is separate from the setters, so nothing is persisted until this is called.
		/// </summary>
		public void QuickSaveSetting()
		{
			argsToBeModified.QuickSaveSetting();
		}

		/// <summary>
		/// Unlike the setters, removal does not call MarkChanged, so the parameter is not flagged
		/// as changed.
		/// </summary>
		public void ResetParamValue(Param param)
		{
			argsToBeModified.Remove(param);
		}
	}
}
