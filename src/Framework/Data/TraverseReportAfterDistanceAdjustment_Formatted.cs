/*
 * Only easting, northing and vertical misclosures with the Final suffix are held here; there are
 * no angular, horizontal or precision values.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Traverse report after distance adjustment.
	/// </summary>
	public struct TraverseReportAfterDistanceAdjustment_Formatted
	{
		public NLSmartString				EastingMisclosureFinal;
		public NLSmartString				NorthingMisclosureFinal;
		public NLSmartString				VerticalMisclosureFinal;
	}
}
