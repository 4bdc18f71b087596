using System.Windows.Forms;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of panel 3d map control.
    /// </summary>
    public interface IGCPanel3DMapControl : IGCPanelMapControl
    {
        /// <summary>
        /// Sets the measured surface TTM file name.
        /// </summary>
        /// <param name="tempTTMFileName">Name of the temp TTM file.</param>
        void SetMeasuredSurfaceTTMFileName(string tempTTMFileName);

        /// <summary>
        /// Set current mouse location.
        /// </summary>
        void SetCurrentMapLocation(NLLocation loc);

        /// <summary>
        /// Supplies the objects the 3D view starts with; call this before the view is first shown.
        /// </summary>
        void SetInitMapObjects(List<View3D_MapObject> mapObjects);
    }
}
