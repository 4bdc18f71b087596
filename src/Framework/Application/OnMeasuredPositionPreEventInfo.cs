/*
 * Holds a point name, two location values, a CustomFields set and a tick count as plain public
 * fields.
 */
using System;
using Brimeto.TELMELIX.Framework.Application;

namespace Brimeto.TELMELIX.Framework.Application
{
  public class OnMeasuredPositionPreEventInfo
  {
    public string PointName;
    public Brimeto.Notelib.NLLocation Location;
    public Brimeto.Notelib.NLGeodeticLocation GeoLocation;
    public CustomFields CustomFields;
    public UInt32 TickCount;
  }
}
