/*
 * Draws a cross-section selection point on the map, only when its location falls within the
 * transformer's clip extents. The location is converted to device coordinates, then drawn as a
 * centered icon if one is set, a filled circle when AlwaysDrawFlag is set or the view is small, or
 * else a tiny black line. A ring marks a selected point, and the base class draws last.
 */
using System.Drawing;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Map
{
    /// <summary>
    /// Extends the  functionality of MapCustomPoint
    /// Provides selecting point for cross section
    /// </summary>
    public class MapXSectionSelectionPoint : MapCustomPoint
    {
        /// <summary>
        /// Drawing station index point
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="transformer">Map transformer object</param>
        /// <param name="drawRectangle">Drawing rectangle</param>
        public override void Draw(Graphics g, IGCMapTransformer transformer, Rectangle drawRectangle)
        {
            NLExtents clipRect = transformer.GetClipRect();

            // Points outside the clip extents, with a tolerance of 1.5, skip all drawing,
            // including the base class draw.
            if (clipRect.IsPointWithinExtents(Location, 1.5))
            {
                Point point;
                transformer.WorldToDevice(Location, out point);

                if (Icon != null)
                    g.DrawIcon(Icon, point.X - Icon.Width/2, point.Y - Icon.Height/2);
                else if (AlwaysDrawFlag || !(clipRect.Width > 150.0) && !(clipRect.Height > 150.0))
                {
                    // Reached when AlwaysDrawFlag is set or neither clip width nor height exceeds
                    // 150; a 200-wide view falls through to the short black line below.
                    using (SolidBrush solidBrush = new SolidBrush(Color))
                        g.FillEllipse(solidBrush, point.X - PointWidth, point.Y - PointWidth, PointWidth*2,
                            PointWidth*2);
                }
                else
                {
                    using (Pen pen = new Pen(Color.Black, 0.0f))
                        g.DrawLines(pen, new Point[2]
                        {
                            new Point {X = point.X, Y = point.Y},
                            new Point {X = point.X + 1, Y = point.Y}
                        });
                }
                if (SelectFlag)
                {
                    // The ring sits SelectedWidth outside the circle, so its diameter is
                    // 2*(PointWidth+SelectedWidth).
                    using (Pen pen = new Pen(Color, 2f))
                        g.DrawEllipse(pen, point.X - PointWidth - SelectedWidth, point.Y - PointWidth - SelectedWidth,
                            PointWidth*2 + SelectedWidth*2, PointWidth*2 + SelectedWidth*2);
                }
                // Runs after the point marks, so anything the base class draws lands on top of
                // them.
                base.Draw(g, transformer, drawRectangle);
            }
        }
    }
}
