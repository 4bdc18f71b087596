/*
 * Four map object kinds, numbered zero through three.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum View3D_MapObjectTypes
	{
		TotalStation = 0,
		ControlPoint,
		StakeoutFlag_InTolerance,
		StakeoutFlag_OutOfTolerance
	};
}
