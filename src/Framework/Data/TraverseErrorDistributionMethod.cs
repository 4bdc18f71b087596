/*
 * Distribution choices: 0 proportional to distance, 1 equal, 2 none.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum TraverseErrorDistributionMethod
	{
		ProportionalToDistance		= 0,
		EqualProportions			,
		None
	}
}
