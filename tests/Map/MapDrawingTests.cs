/*
 * Draws map objects onto a white 100 x 100 bitmap through faked host interfaces and checks single
 * pixels. The Transformer fake maps a square world box to the device with y flipped and reports
 * that box as the clip rectangle. Each test draws, then reads pixels known to be covered or left
 * untouched.
 */
using System.Drawing;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Map
{
    public class MapDrawingTests
    {
        /// <summary>
        /// Opaque white, so any pixel that drawing leaves untouched still compares equal to it.
        /// </summary>
        private static readonly Color Background = Color.FromArgb(255, 255, 255, 255);

        /// <summary>A transformer that shows the world box (0,0)-(size,size) on a 100 x 100 device.</summary>
        private static IGCMapTransformer Transformer(double size)
        {
            // The clip rectangle is the world box itself, so anything beyond it is out of view.
            NLExtents clip = new NLExtents();
            clip.AddPoint(new NLLocation(0, 0));
            clip.AddPoint(new NLLocation(size, size));
            return Fake<IGCMapTransformer>.Of((name, a) =>
            {
                if (name == "GetClipRect")
                    return clip;
                // Any other call gets null, which Fake turns into the default of its return type.
                if (name != "WorldToDevice")
                    return null;
                NLLocation loc = (NLLocation)a[0];
                // Fills the out Point in a[1]: with size 100, (50, 50) maps to (50, 50), and with
                // size 1000, (500, 500) maps to the same pixel; the y axis is flipped so that
                // world up is screen up.
                a[1] = new Point((int)(loc.x * 100 / size), (int)(100 - loc.y * 100 / size));
                // True reports that the location could be transformed.
                return true;
            });
        }

        private static Bitmap Canvas()
        {
            Bitmap canvas = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(canvas))
                g.Clear(Background);
            return canvas;
        }

        [Fact]
        public void SelectionPoint_DrawsADotAndItsSelectionRing()
        {
            // With PointWidth 4, SelectedWidth 6 and SelectFlag set, the point is drawn as a dot
            // with a ring around it.
            MapXSectionSelectionPoint point = new MapXSectionSelectionPoint
            {
                Location = new NLLocation(50, 50), Color = Color.Blue, PointWidth = 4, SelectedWidth = 6, SelectFlag = true
            };
            using (Bitmap canvas = Canvas())
            {
                using (Graphics g = Graphics.FromImage(canvas))
                    point.Draw(g, Transformer(100), new Rectangle(0, 0, 100, 100));

                // The dot covers the centre and 2 pixels to the right; the ring lies 10 pixels
                // out, with background in between.
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(50, 50).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(52, 50).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(60, 50).ToArgb());      // the ring
                Assert.Equal(Background.ToArgb(), canvas.GetPixel(57, 50).ToArgb());      // between dot and ring
                Assert.Equal(Background.ToArgb(), canvas.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void SelectionPointInAWideView_IsOnlyAMark_UnlessAlwaysDrawn()
        {
            // The same device position is used, but in a world ten times as wide.
            MapXSectionSelectionPoint point = new MapXSectionSelectionPoint { Location = new NLLocation(500, 500), Color = Color.Blue, PointWidth = 4 };
            using (Bitmap canvas = Canvas())
            {
                using (Graphics g = Graphics.FromImage(canvas))
                    point.Draw(g, Transformer(1000), new Rectangle(0, 0, 100, 100));

                // In the wide view only a black mark at the centre is drawn; 2 pixels off, the
                // background stays.
                Assert.Equal(Color.Black.ToArgb(), canvas.GetPixel(50, 50).ToArgb());
                Assert.Equal(Background.ToArgb(), canvas.GetPixel(50, 52).ToArgb());

                // With AlwaysDrawFlag the full blue dot is drawn even in the wide view, covering
                // the pixel that stayed white before.
                point.AlwaysDrawFlag = true;
                using (Graphics g = Graphics.FromImage(canvas))
                    point.Draw(g, Transformer(1000), new Rectangle(0, 0, 100, 100));

                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(50, 52).ToArgb());
            }
        }

        [Fact]
        public void SelectionPointOutsideTheView_IsNotDrawn()
        {
            // x = 150 lies beyond the clip box, which ends at 100.
            MapXSectionSelectionPoint point = new MapXSectionSelectionPoint { Location = new NLLocation(150, 50), Color = Color.Blue, PointWidth = 4 };
            using (Bitmap canvas = Canvas())
            {
                using (Graphics g = Graphics.FromImage(canvas))
                    point.Draw(g, Transformer(100), new Rectangle(0, 0, 100, 100));

                // Every third pixel along the row of the point stays background.
                for (int x = 0; x < 100; x += 3)
                    Assert.Equal(Background.ToArgb(), canvas.GetPixel(x, 50).ToArgb());
            }
        }

        /// <summary>
        /// The third case uses -9.99e27 as an x coordinate that gives no valid location.
        /// </summary>
        [Theory]
        [InlineData(50.0, 50.0, true)]
        [InlineData(150.0, 50.0, false)]     // outside the view
        [InlineData(-9.99e27, 50.0, false)]  // no valid location
        public void TsIcon_IsBlittedAtTheInstrument_WhenVisible(double x, double y, bool drawn)
        {
            // A 10 x 10 image stands for the instrument.
            using (NLSmartBitmap instrument = new NLSmartBitmap(10, 10, "instrument"))
            using (Bitmap canvas = Canvas())
            using (Graphics surface = Graphics.FromImage(canvas))
            {
                // Fills the instrument image with red.
                using (Graphics g = instrument.CreateGraphics())
                    g.Clear(Color.Red);
                ((Bitmap)instrument.InternalImage).SetPixel(0, 0, Color.Lime);   // the transparent colour

                IGCMapTransformer transformer = Transformer(100);
                // The drawer reaches the image through the factory and then the settings, so each
                // fake answers only the call on that path.
                IGUISettings settings = Fake<IGUISettings>.Of((name, a) => name == "GetInstrumentImage" ? instrument : null);
                IGCUIFactory factory = Fake<IGCUIFactory>.Of((name, a) => name == "GetGUISettings" ? settings : null);
                // The drawer supplies the transformer and the canvas graphics as its drawing
                // surface.
                IGCMapGraphicDrawer drawer = Fake<IGCMapGraphicDrawer>.Of((name, a) =>
                    name == "GetTransformer" ? transformer : name == "GetDrawingSurface" ? (object)surface : null);

                new TsIconDrawOperations(new NLLocation(x, y), factory).Draw(drawer);
                // Flush pushes pending drawing to the bitmap before its pixels are read.
                surface.Flush();

                Assert.Equal(drawn ? Color.Red.ToArgb() : Background.ToArgb(), canvas.GetPixel(50, 50).ToArgb());
                // The image is centred on (50, 50), so its lime corner lands at (45, 45) and is
                // left transparent.
                Assert.Equal(Background.ToArgb(), canvas.GetPixel(45, 45).ToArgb());   // the transparent corner
                Assert.Equal(Background.ToArgb(), canvas.GetPixel(30, 30).ToArgb());
            }
        }
    }
}
