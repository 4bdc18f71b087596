/*
 * Wraps one raw GPS record as device data: GetDataType tags it as raw GPS and GPSData exposes the
 * record.
 */
namespace Brimeto.TELMELIX.Framework.Position
{
    public class GpsDeviceData : IDeviceData
    {
        private gpsRawData gpsData;

        public DeviceDataType GetDataType()
        {
            DeviceDataType dataType = DeviceDataType.dtUNKNOWN;
            // The tag is fixed and never depends on the record held, even a null one.
            dataType = DeviceDataType.dtGpsRawData;
            return dataType;
        }

        public gpsRawData GPSData
        {
            get => gpsData;
            set => this.gpsData = value;
        }

        public GpsDeviceData(gpsRawData data)
        {
            GPSData = data;
        }
    }
}
