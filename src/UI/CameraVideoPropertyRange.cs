using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Range of values and properties for a camera video property.
    /// </summary>
    public class CameraVideoPropertyRange
    {
        public int MinRange { get; private set; }
        public int MaxRange { get; private set; }
        public int SteppingDelta { get; private set; }
        public int DefaultValue { get; private set; }
        public bool SupportsAutoMode { get; private set; }

        public CameraVideoPropertyRange(int minRange, int maxRange,
            int steppingDelta, int defaultValue, bool supportsAutoMode)
        {
            MinRange = minRange;
            MaxRange = maxRange;
            SteppingDelta = steppingDelta;
            DefaultValue = defaultValue;
            SupportsAutoMode = supportsAutoMode;
        }

        /// <summary>
        /// Returns enumeration of all possible values in this range.
        /// </summary>
        public IEnumerable<int> Values
        {
            get
            {
                for (int i = MinRange; i <= MaxRange; i += SteppingDelta)
                    yield return i;
            }
        }

        public bool IsValueInRange(int value)
        {
            return value >= MinRange
                && value <= MaxRange
                && (value - MinRange) % SteppingDelta == 0;
        }

        /// <summary>
        /// Returns this value normalized into a 0-100 range.
        /// </summary>
        public int GetValueAsPercentage(int value)
        {
            if (MinRange == MaxRange) return 0;
            return (int)Math.Round(
                ((float)(value - MinRange) / (MaxRange - MinRange)) * 100f);
        }
    }
}
