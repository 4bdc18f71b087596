using System;

namespace Brimeto.TELMELIX.Framework.Position
{
  /// <summary>
  /// This message is sent periodically to update the status info.
  /// </summary>
  public class StatusUpdateEventArg : EventArgs
  {
    #region Members and Properties

    private gpsRtkStatusData mData;
    private gpsRtkStatusData mLastData;

    public gpsRtkStatusData Data
    {
      get { return mData; }
    }

    public gpsRtkStatusData LastData
    {
      get { return mLastData; }
    } 
    #endregion

    #region CTOR
    /// <summary>
    /// Initializes a new instance of the <see cref="StatusUpdateEventArg"/> class.
    /// </summary>
    /// <param name="data">The data.</param>
    public StatusUpdateEventArg(gpsRtkStatusData data, gpsRtkStatusData lastData)
    {
      mData = data;
      mLastData = lastData;
    } 
    #endregion
  }
}
