#region Using Directives
using System.Drawing;

using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;
#endregion

namespace Brimeto.TELMELIX.Framework.Map
{
    public class TsIconDrawOperations : IGCMapGraphicDrawOperations
    {
        #region Member Data

        private Brimeto.TELMELIX.UI.IGCUIFactory       m_UIFactory     = null;
        private Brimeto.Notelib.NLLocation           m_CurrentTsPclb;

        #endregion

        #region Properties

        public Brimeto.Notelib.NLLocation CurrentTsLocation
        {
            get { return m_CurrentTsPclb; }
            set { m_CurrentTsPclb = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Construct with supplied TS location and interface to UI factory object.
        /// </summary>
        /// <param name="location">
        /// OK to supply a location that is not currently located in the map. A check will
        /// be performed in the Draw function to make sure the location is visible before 
        /// proceeding with the draw operations.
        /// </param>
        public TsIconDrawOperations( Brimeto.Notelib.NLLocation location, Brimeto.TELMELIX.UI.IGCUIFactory uiFactory )
        {
            m_UIFactory     = uiFactory;
            CurrentTsLocation = location;
        }

        #endregion

        #region IDrawOperations Members

        /// <summary>
        /// Draw the graphical tslaser symbol in the map view.
        /// </summary>
        /// <remarks>
        /// The TS device will be drawn only if it is visible as per the clipping extents associated
        /// with the GCMapGraphicDrawer object.
        /// </remarks>
        public void Draw(IGCMapGraphicDrawer drawer)
        {
            if (CurrentTsLocation.IsValid())
            {
                NLExtents extents = drawer.GetTransformer().GetClipRect();
               
                if (extents.IsPointWithinExtents(CurrentTsLocation))
                {
                    Point point = new Point();

                    drawer.GetTransformer().WorldToDevice(CurrentTsLocation, out point);

                    NLSmartBitmap instrumentImage = m_UIFactory.GetGUISettings().GetInstrumentImage();
                    m_UIFactory.GetGUISettings().GetInstrumentImage().DrawTransparent(drawer.GetDrawingSurface(), (point.X - (instrumentImage.Width / 2)) - drawer.GetTransformer().GetBufferDeviceX() + drawer.GetOffsetX(), (point.Y - (instrumentImage.Height / 2)) - drawer.GetTransformer().GetBufferDeviceY() + drawer.GetOffsetY(), false);
                }
            }
        }

        public IGCMapInputHandler InputHandler
        {
            get { return null; }
        }
        #endregion
    }
}
