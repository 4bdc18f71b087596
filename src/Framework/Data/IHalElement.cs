/*
 * An element known only by its HalElementType, fed to SetHal.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IHalElement
	{
		#region Properties

		HalElementType Type { get; }

		#endregion
	}
}
