/*
 * Four dimension choices with implicit values zero through three.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum ProjectionLocalizationDimension
	{
		tpdLocControl,
		tpdLocControl_V,
		tpdLocControl_H,
		tpdLocControl_HV
	}
}
