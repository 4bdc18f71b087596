/*
 * Event data for a bubble click: the clicked X and Y tilts are fixed at construction, while
 * Handled stays writable and starts false.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class BubbleClickedEventArgs : EventArgs
    {
        public readonly double ClickedTiltX;
        public readonly double ClickedTiltY;
        public bool Handled = false;
        
        public BubbleClickedEventArgs(double clickedTiltX, double clickedTiltY)
        {
            ClickedTiltX = clickedTiltX;
            ClickedTiltY = clickedTiltY;
        }
    }
}
