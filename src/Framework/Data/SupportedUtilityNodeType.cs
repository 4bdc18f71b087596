/*
 * Utility node kinds numbered 0–5, not flags; zero is Unsupported.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum SupportedUtilityNodeType
	{
		Unsupported,
		Fitting,
		Headwall,
		JunctionBox,
		Manhole,
		ManholeEccentric
	};
}
