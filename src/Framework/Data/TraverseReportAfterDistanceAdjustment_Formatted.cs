using Brimeto.Notelib;
using Brimeto.TELMELIX.Core;
using Brimeto.TELMELIX.Core.Exceptions;
using Brimeto.TELMELIX.Core.Logger;
using Brimeto.TELMELIX.Core.Resources;
using Brimeto.TELMELIX.Core.Utility;
using Brimeto.TELMELIX.Framework.Evaluation;
using Brimeto.TELMELIX.Framework.Resources;
using Brimeto.TELMELIX.Framework.Statements;
using Brimeto.TELMELIX.Framework.Utility;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Traverse report after distance adjustment.
	/// </summary>
	public struct TraverseReportAfterDistanceAdjustment_Formatted
	{
		/// <summary>
		/// Final misclosures after the distance adjustment; no angular term remains here.
		/// </summary>
		public NLSmartString				EastingMisclosureFinal;
		public NLSmartString				NorthingMisclosureFinal;
		public NLSmartString				VerticalMisclosureFinal;
	}
}
