using System;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Messaging;

namespace Brimeto.TELMELIX.Framework.Position
{
  /// <summary>
  /// The message on position update. Posted out when a event tiggered position is successful updated. May or may not contain completed (x, y ,z), new way point...
  /// </summary>
  public class PositionUpdateEventArg : EventArgs, IGenericArgs, IPositionUpdateArgs
  {
    #region Members and Properties

    private IPosition mData;
    private IPosition mLastData;
    private NLLocation mNewPoint;

    /// <summary>
    /// The raw data received from the device
    /// </summary>
    /// <value>The data.</value>
    public IPosition Data
    {
      get { return mData; }
    }

    /// <summary>
    /// Gets the last data.
    /// </summary>
    /// <value>The last data.</value>
    public IPosition LastData
    {
      get { return mLastData; }
    }

    /// <summary>
    /// The new point.
    /// </summary>
    /// <value>The new point.</value>
    public NLLocation NewLoc
    {
      get { return mNewPoint; }
    }


    /// <summary>
    /// Gets the ID of the message.
    /// </summary>
    /// <value>The message id.</value>
    public FEATURE_MSG_ID MsgID
    {
      get
      {
        return FEATURE_MSG_ID.MSG_POSITION_UPDATE;
      }
    }
    #endregion

    #region CTOR
    /// <summary>
    /// Initializes a new instance of the <see cref="PositionUpdateEventArg"/> class.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="lastData">The last data.</param>
    /// <param name="newLoc">The new point.</param>
    public PositionUpdateEventArg(IPosition data, IPosition lastData, NLLocation newLoc)
    {
      mData = data;
      mLastData = lastData;
      mNewPoint = newLoc;
    } 
    #endregion
  }
}
