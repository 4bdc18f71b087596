/*
 * Wraps SurfaceOffsetType values so each one formats as a localized display name, and provides a
 * fixed list of the offset choices.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	using Brimeto.TELMELIX.Resources;
	using Brimeto.TELMELIX.Framework.Data;

	/// <summary>
	/// Summary description for SurfaceOffsetTextType.
	/// </summary>
	public partial class SurfaceOffsetTextType : Brimeto.Notelib.NLEnumFormatWrapper<SurfaceOffsetType>
	{
		/// <summary>
		/// Holds one wrapper per named offset type, vertical first then perpendicular.
		/// </summary>
		public static SurfaceOffsetTextType[] SurfaceOffsetTypes = new SurfaceOffsetTextType[]{
			new SurfaceOffsetTextType(SurfaceOffsetType.vertical),
			new SurfaceOffsetTextType(SurfaceOffsetType.perpendicular)
		};

		public SurfaceOffsetTextType(SurfaceOffsetType value) : base(value)
		{
		}

		protected override Notelib.NLSmartString GetName(SurfaceOffsetType value)
		{
			switch(value)
			{
				case SurfaceOffsetType.vertical :
					return SCS900Strings.Value_Vertical;
				case SurfaceOffsetType.perpendicular :
					return SCS900Strings.Value_Perpendicular;
				// Any other value falls back to the not-applicable string instead of throwing.
				default :
					return SCS900Strings.Value_N_A;
			}
		}
	}
}
