/*
 * Lets a feature take its reference alignment from a tap-and-hold on a map object, optionally
 * prompting for settings.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IFeatureUsingReferenceLine
    {
        bool SelectReferenceAlignmentFromTapAndHold(int iCode, object shObj, NLLocation locTap, bool bPromptForSettings);
    }
}
