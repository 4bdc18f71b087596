using System;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Provides a control that can view a bitmap file.
    /// </summary>
    public interface IGCViewImageControl : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>Sets the file as the image. Returns true if successful.</summary>
        bool SetImage(string fileName);

        /// <summary>
        /// Clears the image if it is set.
        /// </summary>
        void ClearImage();
    }
}
