/*
 * Three polyline kinds with implicit values zero to two.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum PolylineType
	{
		Regular,
		Road,
		TemplateLine
	}
}
