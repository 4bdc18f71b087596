/*
 * Seven formatted misclosure and precision values with the Mid suffix. The before-adjustment
 * report uses the same value names with the Before suffix, but it also carries TraverseLength,
 * which this struct lacks.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Traverse Report Data after angular adjustment
	/// </summary>
	public struct TraverseReportAfterAngularAdjustment_Formatted
	{
		public NLSmartString				AngularMisclosureMid;
		public NLSmartString				EastingMisclosureMid;
		public NLSmartString				NorthingMisclosureMid;
		public NLSmartString				VerticalMisclosureMid;
		public NLSmartString				HorizontalMisclosureMid;
		public NLSmartString				HorizontalPrecisionMid;
		public NLSmartString				VerticalPrecisionMid;
	}
}
