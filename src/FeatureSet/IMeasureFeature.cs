/*
 * Reads and changes a feature's measure mode and gives the pole height currently in use.
 */
using Brimeto.TELMELIX.Framework.Position;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IMeasureFeature
    {
        MEASUREMODE MeasureMode { get; }

        void ChangeMeasureMode(MEASUREMODE eMode);

        double GetCurrentPoleHeight();
    }
}
