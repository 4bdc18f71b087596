using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Constants;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Position
{
  /// <summary>
  /// This class is the container to a list of <see cref="IDeviceData"/>.
  /// Specifically, tt holds all the device data that may be required to calculate the forthcoming position.
  /// </summary>
  public class PositionData : IPosition
  {

    #region Members and Properties

    private List<IDeviceData> mRawData;
    private NLLocation mLocData;

    /// <summary>
    /// Invalidates this instance <see cref="IDeviceData"/>.
    /// </summary>
    public void Invalidate()
    {
      mRawData = new List<IDeviceData>();
      mLocData = NLLocation.GetInvalidLoc();
    }

    /// <summary>
    /// Gets the <see cref="IDeviceData"/> by type.
    /// </summary>
    /// <param name="type">The type of the data. Can be TS or GPS</param>
    public IDeviceData GetDeviceData(DeviceDataType type)
    {
      for (int index = 0; index < mRawData.Count; index++)
      {
        if (mRawData[index].GetDataType() == type)
          return mRawData[index];
      }

      if (type == DeviceDataType.dtGpsRawData)
        return new GpsDeviceData(new gpsRawData());
      else
        return new TsDeviceData(new TSShotData());
    }

    /// <summary>
    /// Gets the Location data.
    /// </summary>
    public NLLocation Location
    {
      get { return mLocData; }
    }

 
    #endregion Properties

    #region CTOR
    /// <summary>
    /// Initializes a new instance of the <see cref="PositionData"/> class.
    /// </summary>
    /// <param name="rawData">The raw data.</param>
    public PositionData(IDeviceData rawData, NLLocation locData)
    {
      mRawData = new List<IDeviceData>();
      mRawData.Add(rawData);
      mLocData = locData;
    }
    #endregion
  }
}
