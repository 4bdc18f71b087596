namespace Brimeto.TELMELIX.Framework.Position
{
  /// <summary>
  /// Message for an update of satellite information.
  /// </summary>
  public class SatInfoUpdateEventArg : System.EventArgs
  {
    #region Members and Properties
    private gpsSvOutputData mData;
    private gpsSvOutputData mLastData;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <value>The data.</value>
    public gpsSvOutputData Data
    {
      get { return mData; }
    }

    /// <summary>
    /// Gets the last data.
    /// </summary>
    /// <value>The last data.</value>
    public gpsSvOutputData LastData
    {
      get { return mLastData; }
    }
    #endregion

    #region CTOR

    /// <summary>
    /// Initializes a new instance of the <see cref="SatInfoUpdateEventArg"/> class.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="lastData">The data.</param>
    public SatInfoUpdateEventArg(gpsSvOutputData data, gpsSvOutputData lastData)
    {
      mLastData = lastData;
      mData = data;
    }
    #endregion
  }
}
