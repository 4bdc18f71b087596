/*
 * Contract for one mode of the application. Init wires a feature to the application, the map
 * manager and the controller. The feature then goes through activation, reactivation, restoring
 * and deactivation while it handles events and runs workflows. Through its two events it can ask
 * to replace itself with another feature or to stack one on top. It also keeps flags for being
 * stacked or cancelled.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Base;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Messaging;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Resources.Strings;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IFeature
    {
        void Init(IApplication application, IGCMapManager mapManager, IFeatureController featureController);

        IGCMapManager MapManager { get; }
        FEATURE_TYPE FeatureID { get; }
        /// <summary>
        /// Write-only, so the owner supplies a function that yields the current top feature when
        /// called, not a fixed reference.
        /// </summary>
        Func<IFeature> TopFeature { set; }

        event ChangeModeHandler ChangeFeature;
        event ChangeModeHandler StackFeature;

        bool IsModeActive { get; }

        bool PreHandleActivate(IFeature pPreviousMode, out bool bSuccess);
        bool Activate(IFeature pPreviousMode);
        bool RestorePreviousState();
        bool Reactivate();
        bool Deactivate(bool bFromWorkflow);

        bool HandleEvent(object sender, IGenericArgs args);

        bool ExecuteWorkflow(IWorkflow workflow);

        bool IsStacked { get; set; }
        bool IsCancelled { get; set; }
        bool IsCheckFeature { get; }
    }
}
