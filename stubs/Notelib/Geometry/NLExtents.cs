// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;

namespace Brimeto.Notelib
{
    /// <summary>
    /// An axis-aligned box: Left/Right are the least and greatest x, Bottom/Top the least and
    /// greatest y. A new box is empty until a point is added.
    /// </summary>
    public class NLExtents
    {
        public double Left { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double Top { get; set; }

        /// <summary>An empty box.</summary>
        public NLExtents()
        {
            Left = double.MaxValue;
            Bottom = double.MaxValue;
            Right = -double.MaxValue;
            Top = -double.MaxValue;
        }

        /// <summary>True until something has been added.</summary>
        private bool IsEmpty
        {
            get { return Left > Right || Bottom > Top; }
        }

        public double Width
        {
            get { return IsEmpty ? 0.0 : Right - Left; }
        }

        public double Height
        {
            get { return IsEmpty ? 0.0 : Top - Bottom; }
        }

        /// <summary>Widens the box to hold the point (x and y; an invalid point is ignored).</summary>
        public void AddPoint(NLLocation location)
        {
            if (location == null || !location.IsValid())
                return;
            Left = Math.Min(Left, location.x);
            Right = Math.Max(Right, location.x);
            Bottom = Math.Min(Bottom, location.y);
            Top = Math.Max(Top, location.y);
        }

        /// <summary>Widens the box to hold the other box.</summary>
        public void UnionExtents(NLExtents other)
        {
            if (other == null || other.IsEmpty)
                return;
            Left = Math.Min(Left, other.Left);
            Right = Math.Max(Right, other.Right);
            Bottom = Math.Min(Bottom, other.Bottom);
            Top = Math.Max(Top, other.Top);
        }

        public NLLocation GetBottomLeft()
        {
            return new NLLocation(Left, Bottom);
        }

        public NLLocation GetTopRight()
        {
            return new NLLocation(Right, Top);
        }

        /// <summary>True when the other box overlaps this one (touching counts).</summary>
        public bool IsBoxInView(NLExtents other)
        {
            if (other == null || IsEmpty || other.IsEmpty)
                return false;
            return other.Left <= Right && other.Right >= Left && other.Bottom <= Top && other.Top >= Bottom;
        }

        /// <summary>True when the box spanned by the two corners lies wholly outside this one.</summary>
        public bool IsBoxOutOfExtents(NLLocation corner1, NLLocation corner2)
        {
            NLExtents box = new NLExtents();
            box.AddPoint(corner1);
            box.AddPoint(corner2);
            return !IsBoxInView(box);
        }

        public bool IsPointWithinExtents(NLLocation location)
        {
            return IsPointWithinExtents(location, 0.0);
        }

        /// <summary>True when the point lies in the box grown by the margin on every side.</summary>
        public bool IsPointWithinExtents(NLLocation location, double margin)
        {
            if (location == null || !location.IsValid() || IsEmpty)
                return false;
            return location.x >= Left - margin && location.x <= Right + margin &&
                location.y >= Bottom - margin && location.y <= Top + margin;
        }
    }
}
