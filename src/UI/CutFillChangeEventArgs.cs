/*
 * Event data that passes one new cut/fill value to handlers.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class CutFillChangeEventArgs : EventArgs
    {
        public double CutFill;

        public CutFillChangeEventArgs(double dCutFill)
        {
            CutFill = dCutFill;
        }
    }
}
