/*
 * Eight formatted values before adjustment: angular, easting, northing, vertical and horizontal
 * misclosures, the traverse length, and horizontal and vertical precision.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Traverse report before adjustment
	/// </summary>
	public struct TraverseReportBeforeAdjustment_Formatted
	{
		public NLSmartString				AngularMisclosureBefore;
		public NLSmartString				EastingMisclosureBefore;
		public NLSmartString				NorthingMisclosureBefore;
		public NLSmartString				VerticalMisclosureBefore;
		public NLSmartString				HorizontalMisclosureBefore;
		public NLSmartString				TraverseLength;
		public NLSmartString				HorizontalPrecisionBefore;
		public NLSmartString				VerticalPrecisionBefore;
	}
}
