namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// A named layer of shape objects whose visibility can be switched on and off.
	/// </summary>
	public interface IGCShapeLayer
	{
		/// <summary>
		/// Gets the layer name
		/// </summary>
		/// <returns>The name of this layer.</returns>
		string LayerName();

		/// <summary>
		/// Get or set indicator if this layer is visible in graphic area
		/// </summary>
		bool Visible { get; set; }
	}
}
