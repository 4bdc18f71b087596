/*
 * Event data pairing a mouse position as an NLLocation with its Point; both are fixed at
 * construction, while Handled starts false and any handler may set it.
 */
using System;
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Position
{
  public class MousePositionUpdateEventArgs : EventArgs
  {
    private NLLocation mLoc;
    private Point mPoint;
    private bool mIsHandled;

    public NLLocation MouseLocation
    {
      get { return mLoc; }
    }

    public Point MousePoint
    {
      get { return mPoint; }
    }

    public bool Handled
    {
      get => mIsHandled;
      set => mIsHandled = value;
    }

    public MousePositionUpdateEventArgs(NLLocation loc, Point point)
    {
      mLoc = loc;
      mPoint = point;
      Handled = false;
    } 
  }
}
