/*
 * Wraps one total-station shot reading, optionally with its repeated-shot sets, as device data
 * whose type tag is always dtTsShotData.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Position
{
    public class TsDeviceData : IDeviceData
    {
        private TSShotData mShotData;
        private List<TsRepShotData> mRepShotList;

        public DeviceDataType GetDataType()
        {
            return DeviceDataType.dtTsShotData;
        }

        public TSShotData ShotData
        {
            get
            {
                return mShotData;
            }
            set
            {
                mShotData = value;
            }
        }

        public List<TsRepShotData> RepShotList
        {
            get
            {
                return mRepShotList;
            }
            set
            {
                mRepShotList = value;
            }
        }

        /// <summary>
        /// Single-shot form: RepShotList stays null, so callers must check it before iterating.
        /// </summary>
        public TsDeviceData(TSShotData data)
        {
            ShotData = data;
            RepShotList = null;
        }

        /// <summary>
        /// The list is stored by reference, so later changes by the caller show through
        /// RepShotList.
        /// </summary>
        public TsDeviceData(TSShotData data, List<TsRepShotData> repShotList)
        {
            ShotData = data;
            RepShotList = repShotList;
        }
    }
}
