/*
 * Three name kinds with implicit values zero, one and two.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum PointNameTypes
	{
		Point_Name = 0,
		LinePoint_Name,
		Argument_Name,
	}
}
