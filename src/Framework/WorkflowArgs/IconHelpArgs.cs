namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	using Brimeto.TELMELIX.Framework.Workflow;
	using Brimeto.TELMELIX.UI;
	using Brimeto.TELMELIX.Framework.Utilities;
	using Brimeto.Notelib;

	/// <summary>
	/// Contains the arguments for show icon help workflow.
	/// </summary>
	public class IconHelpArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Gets or sets which icon set is being displayed.
		/// </summary>
		public static UIBitmapButton iconType = UIBitmapButton.None;

		public const string IconList = "IconList";

		public IconHelpArgs()
		{
			AddDataType(fa.bxr(string.Empty, 57799), typeof(EntryItemList<NLSmartBitmap>));
		}
	}
}
