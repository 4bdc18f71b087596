/*
 * Three tolerance kinds, numbered zero to two.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum ToleranceTypes
	{
		Distance = 0,
		Percentage = 1,
		Bearing = 2
	};
}
