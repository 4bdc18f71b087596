/*
 * Controls which feature is active. Init takes the UI factory, main form, map manager, and the
 * initial and default feature types. ActivateInitialFeature starts the first feature.
 * ChangeFeature replaces the current feature, and StackFeature places one above it; each returns
 * an IFeature.
 */
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Messaging;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IFeatureController
    {
        void Init(IApplication application, IGCUIFactory UIFactory, IGCMainForm mainForm, IGCMapManager mapManager,
            FEATURE_TYPE initialFeature, FEATURE_TYPE defaultFeature, IComponentController versionInfoController);

        void ActivateInitialFeature();

        IFeature ChangeFeature(object sender, IChangeFeatureArgs args);
        IFeature StackFeature(object sender, IChangeFeatureArgs args);

        IFeature GetTopFeature();
    }
}
