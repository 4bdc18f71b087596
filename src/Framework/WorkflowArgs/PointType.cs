/*
 * Wraps a point record type for display, mapping each value to a localized name through GetName.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class PointType : NLEnumFormatWrapper<jobPointRecType>
	{
		public PointType(jobPointRecType value) : base(value)
		{
		}

		protected override NLSmartString GetName(jobPointRecType value)
		{
			switch (value)
			{
			case jobPointRecType.Measure:
				return SCS900Strings.Item_PointType_Feature;
			case jobPointRecType.Topo:
				return SCS900Strings.Item_PointType_Surface;
			// Any value other than Measure or Topo falls back to the not-applicable string.
			default:
				return SCS900Strings.Value_N_A;
			}
		}
	}
}
