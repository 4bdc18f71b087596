/*
 * Declares the shared enums and callback delegate types that workflow arguments carry. The enums
 * cover point creation kind, slope and ratio display, map rotation, stakeout guides, total-station
 * links and vertical-distance methods. The delegates are hooks for creating check points, building
 * status items, listing code group and layer names, and reacting to a created design. Each enum
 * numbers its members from zero in declaration order, so inserting a member shifts the value of
 * every member after it.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using System.Collections.Generic;
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Data;
    using Brimeto.TELMELIX.Framework.Workflow;

    public enum CogoPointCreationType
    {
        MeasurePoint,
        StakeoutPoint
    }

    public delegate IGCPoint CreateCheckPointCallback(IWorkflowArgs args);

    public delegate List<IWorkflowStatusItem> CreateStatusItemsDelegate(PanelBasedWorkflow workflow);

    public enum DisplayRatioType
    {
        RiseToRun,
        RunToRise
    }

    public delegate List<NLSmartString> GetFxlCodeGroupNamesMethod();

    public delegate List<string> GetLayerNamesMethod();

    public enum MapRotationTypes
    {
        rot_static,
        rot_traveldir,
        rot_upstation,
        rot_downstation,
        rot_followalignment
    }

    public delegate bool OnDesignCreatedEventHandler(WorkflowPanelTask task);

    public enum SlopeDisplayMethodType
    {
        SlopePercentage,
        Ratio,
        SlopePercentageAndRatio,
        SlopeDegrees,
        VDist
    }

    public enum StakeoutGuideTypes
    {
        Hide,
        NorthOrientation,
        ApproachOrientation
    }

    public enum TSConnectionTypes
    {
        Bluetooth,
        Cable,
        Radio,
        /// <summary>
        /// MaxConnection has value 3, one past the three link kinds declared before it.
        /// </summary>
        MaxConnection
    }

    public enum VDistanceMethodType
    {
        VOffset,
        CustomElevation,
        Surface,
        Elev2D
    }
}
