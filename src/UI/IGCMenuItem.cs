using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of GCMenu item
    /// </summary>
    public interface IGCMenuItem : ITestMenuItem
    {
        /// <summary>
        /// Gets the width of the image.
        /// </summary>
        /// <value>The width of the image.</value>
        int ImageWidth { get; }

        /// <summary>
        /// Gets the height of the image.
        /// </summary>
        /// <value>The height of the image.</value>
        int ImageHeight { get; }
    }
}
