// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A bitmap with a caption, drawn on a Graphics surface.
    /// </summary>
    public class NLSmartBitmap : IDisposable
    {
        private Bitmap m_bitmap;

        /// <summary>A blank (transparent) bitmap of the given size (the caption is not drawn).</summary>
        public NLSmartBitmap(int width, int height, string caption)
        {
            m_bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppArgb);
        }

        public int Width
        {
            get { return InternalImage.Width; }
        }

        public int Height
        {
            get { return InternalImage.Height; }
        }

        /// <summary>The GDI image behind this bitmap.</summary>
        public Image InternalImage
        {
            get
            {
                if (m_bitmap == null)
                    throw new ObjectDisposedException(GetType().Name);
                return m_bitmap;
            }
        }

        /// <summary>A Graphics that draws into the bitmap (the caller disposes it).</summary>
        public Graphics CreateGraphics()
        {
            return Graphics.FromImage(InternalImage);
        }

        /// <summary>Draws the bitmap with its top-left corner at (x, y).</summary>
        public void Draw(Graphics g, int x, int y)
        {
            g.DrawImage(InternalImage, x, y, Width, Height);
        }

        /// <summary>Draws the bitmap at (x, y), leaving out its transparent part: with
        /// <paramref name="useAlpha"/> the image's own alpha channel, otherwise every pixel
        /// of the colour of the top-left pixel.</summary>
        public void DrawTransparent(Graphics g, int x, int y, bool useAlpha)
        {
            if (useAlpha)
            {
                Draw(g, x, y);
                return;
            }
            using (ImageAttributes attributes = new ImageAttributes())
            {
                Color key = m_bitmap.GetPixel(0, 0);
                attributes.SetColorKey(key, key);
                g.DrawImage(InternalImage, new Rectangle(x, y, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel, attributes);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && m_bitmap != null)
            {
                m_bitmap.Dispose();
                m_bitmap = null;
            }
        }
    }

    /// <summary>
    /// A bitmap that is shown in a control the user can tap.
    /// </summary>
    public class NLSmartClickableBitmap : NLSmartBitmap
    {
        public NLSmartClickableBitmap(int width, int height, string caption)
            : base(width, height, caption)
        {
        }
    }
}
