/*
 * Declares the parameter set for the open-work-order workflow. Most values are static parameter
 * objects, each bound to a settings store and section through an ArgSettings wrapper or given null
 * instead. The constructor registers these parameters with the base class through AddParam and
 * declares extra typed data slots with AddDataType and SetData. LoadDynamicParams runs for a given
 * settings object and, for each wrapper that contains it, rebuilds a fixed number of "Previous…"
 * parameters for sites, work orders or designs. It keeps them in static dictionaries that every
 * instance shares, so each rebuild replaces the batch left by the previous call.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  public class OpenWOWorkflowArgs : BaseWorkflowArgs
  {
    public const String PROJECT_PATH = "ProjectPath";
    public const String PROJECT_OPEN_PARTIAL_FLAG = "ProjectOpenPartialFlag";
    public const String OPENWO_WORKFLOW_CANCELLED = "OpenWOWorkflowCancelled";
    public const String ALLOW_NEW_SITE = "AllowNewSite";
    /// <summary>
    /// These limits set how many "Previous…" parameters LoadDynamicParams creates at each level.
    /// With 3, the site level gets PreviousSite0, PreviousSite1 and PreviousSite2.
    /// </summary>
    public const int MAX_OLD_SITES = 3;
    public const int MAX_OLD_WORKORDERS = 3;
    public const int MAX_OLD_DESIGNS = 3;

    /// <summary>
    /// These are built with null where other parameters take an ArgSettings, so no settings store
    /// or section is attached to them here.
    /// </summary>
    public static StringParam NewSite = new StringParam("NewSite", null);
    public static StringParam NewWorkOrder = new StringParam("NewWorkOrder", null);
    public static StringParam NewDesign = new StringParam("NewDesign", null);

    /// <summary>
    /// Wraps AllSiteSettings under the "SiteParams" section. Several parameters share this wrapper,
    /// and LoadDynamicParams also tests it to decide whether to rebuild the previous-site
    /// parameters.
    /// </summary>
    private static ArgSettings siteParamsSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "SiteParams");
    public static StringParam SelectedSite = new StringParam("SelectedSite", siteParamsSettings);
    public static BoolParam ShowEula = new BoolParam("ShowEula", siteParamsSettings, true);
    public static StringParam InstallEulaDateTime = new StringParam("InstallEulaDateTime", siteParamsSettings, "");
    public static BoolParam SendDiagnosticsData = new BoolParam("SendDiagnosticsData", siteParamsSettings, true);

    /// <summary>
    /// Uses the same "SiteParams" section name, but on SiteSettings rather than AllSiteSettings.
    /// SelectedWorkOrder takes SelectedSite as its third argument, and SelectedDesign below takes
    /// SelectedWorkOrder, so the arguments chain site, work order and design.
    /// </summary>
    private static ArgSettings woParamsSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "SiteParams");
    public static StringParam SelectedWorkOrder = new StringParam("SelectedWorkOrder", woParamsSettings, SelectedSite);

    private static ArgSettings designParamsSettings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "SiteParams");
    public static StringParam SelectedDesign = new StringParam("SelectedDesign", designParamsSettings, SelectedWorkOrder);
    /// <summary>
    /// Unlike the other wrappers, this one lists two stores, AllSiteSettings and SiteSettings, for
    /// the "Units" section shared by the six unit parameters below.
    /// </summary>
    private static ArgSettings unitSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance, SiteSettings.Instance }, "Units");
    public static IntParam SurveyUnit = new IntParam("SurveyUnit", unitSettings, 0);
    public static IntParam AngleUnit = new IntParam("AngleUnit", unitSettings, 0);
    public static IntParam CoordinateOrder = new IntParam("CoordinateOrder", unitSettings, 1);
    public static IntParam AzimuthFormat = new IntParam("AzimuthFormat", unitSettings, 0);
    public static IntParam StationFormat = new IntParam("StationFormat", unitSettings, 2);
    public static IntParam GridCoord = new IntParam("GridCoord", unitSettings, 1);
    public static BoolParam SiteUnitsMissing = new BoolParam("SiteUnitsMissing", null, false);

    public static BoolParam IsCreatingNewSite = new BoolParam("IsCreatingNewSite", null, false);
    public static BoolParam IsDownloadingNewSite = new BoolParam("IsDownloadingNewSite", null, false);

    /// <summary>
    /// Each site file parameter takes NewSite as its third argument, and the three design file
    /// parameters below take NewDesign. They follow the same pattern that links SelectedWorkOrder
    /// to SelectedSite.
    /// </summary>
    public static StringParam SiteMapFile = new StringParam("SiteMapFile", null, NewSite);
    public static StringParam SiteCalibrationFile = new StringParam("SiteCalibrationFile", null, NewSite);
    public static StringParam SiteCalFile = new StringParam("SiteCalFile", null, NewSite);
    public static StringParam SiteIniFile = new StringParam("SiteIniFile", null, NewSite);
    public static StringParam SiteControlPtFile = new StringParam("SiteControlPtFile", null, NewSite);
    public static StringParam SiteFxlFile = new StringParam("SiteFxlFile", null, NewSite);
    public static StringParam DesignFile = new StringParam("DesignFile", null, NewDesign);
    public static StringParam DesignMapFile = new StringParam("DesignMapFile", null, NewDesign);
    public static StringParam DesignStakeoutPtFile = new StringParam("DesignStakeoutPtFile", null, NewDesign);

    /// <summary>
    /// RepairParamsSettings and FirstTimeParamSettings sit on different stores (SiteSettings and
    /// WOSettings). The grid flags therefore live with the site, while CoverageSize lives with the
    /// work order.
    /// </summary>
    private static ArgSettings RepairParamsSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "RepairParams");

    private static ArgSettings FirstTimeParamSettings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "First Time Parameters");

    public static BoolParam ShowGrid = new BoolParam("ShowGrid", RepairParamsSettings);
    public static DoubleParam CoverageSize = new DoubleParam("CoverageSize", FirstTimeParamSettings, 10, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
    public static BoolParam ShowCutFillGrid = new BoolParam("ShowCutFillGrid", RepairParamsSettings);
    public static BoolParam ShowCutFillSurfaceGrid = new BoolParam("ShowCutFillSurfaceGrid", RepairParamsSettings);
    public static BoolParam ShowElevGrid = new BoolParam("ShowElevGrid", RepairParamsSettings);
    public static DoubleParam IntervalDesignContours = new DoubleParam("IntervalDesignContours", RepairParamsSettings, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));
    /// <summary>
    /// Reuses the field from MeasurementSettingWorkflowArgs instead of declaring a new parameter,
    /// and the constructor registers it here as well.
    /// </summary>
    public static DoubleParam SurfaceOffset = MeasurementSettingWorkflowArgs.SurfaceOffset;
    public static BoolParam ResetSurfaceOffset = new BoolParam("ResetSurfaceOffset", null, false);
    public static StringParam InitialFilePath = new StringParam("InitialFilePath", null, "");

    /// <summary>
    /// These static dictionaries map an index from 0 to MAX_OLD_* minus 1 to the current
    /// "Previous…" parameter. Only LoadDynamicParams fills and clears them, and every instance of
    /// this class sees the same contents.
    /// </summary>
    public static Dictionary<int, StringParam> OldSelectedSites = new Dictionary<int, StringParam>();
    public static Dictionary<int, StringParam> OldSelectedWorkOrders = new Dictionary<int, StringParam>();
    public static Dictionary<int, StringParam> OldSelectedDesigns = new Dictionary<int, StringParam>();

    private static ArgSettings LogSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "LOG");

    public static StringParam DescriptionForDataManager = new StringParam("DescriptionForDataManager", LogSettings);
    public static BoolParam OpenLastWOJob = new BoolParam("OpenLastWorkOrderJob", null, false);
    public static BoolParam EnableAutoAccept = new BoolParam("EnableAutoAccept", siteParamsSettings, true);
    public static BoolParam SucceedOpeningWOJob = new BoolParam("SucceedOpeningWOJob", null, false);

    public static BoolParam HideCancelButton = new BoolParam("HideCancelButton", null, false);

    public static BoolParam ShowDesignUnitWarning = new BoolParam("ShowDesignUnitWarning", woParamsSettings, true);

    public static BoolParam IgnoreInvalidPtNameOnLoad = new BoolParam("IgnoreInvalidPtNameOnLoad", null, false);

    public static BoolParam NeedToLogDcFile = new BoolParam("NeedToLogDcFile", null, false);

    private static ArgSettings RoadDplSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "ROADDPL");
    public static IntParam RoadOptions = new IntParam("RoadOptions", RoadDplSettings, 1);

    public static StringParam OperatorNameList = new StringParam("OperatorNameList", siteParamsSettings, "");
    public static StringParam CurrentOperatorName = new StringParam("CurrentOperatorName", siteParamsSettings, "");

    public OpenWOWorkflowArgs()
    {
      AddParam(NewSite);
      AddParam(NewWorkOrder);
      AddParam(NewDesign);

      AddParam(ShowEula);
      AddParam(InstallEulaDateTime);

      AddParam(SelectedSite);
      AddParam(SelectedWorkOrder);
      AddParam(SelectedDesign);

      AddParam(SurveyUnit);
      AddParam(AngleUnit);
      AddParam(CoordinateOrder);
      AddParam(AzimuthFormat);
      AddParam(StationFormat);
      AddParam(GridCoord);

      AddParam(SiteMapFile);
      AddParam(SiteCalibrationFile);
      AddParam(SiteCalFile);
      AddParam(SiteIniFile);
      AddParam(SiteControlPtFile);
      AddParam(SiteFxlFile);

      AddParam(DesignFile);
      AddParam(DesignMapFile);
      AddParam(DesignStakeoutPtFile);

      AddParam(ShowGrid);

      AddParam(ShowCutFillGrid);
      AddParam(ShowCutFillSurfaceGrid);

      AddParam(ShowElevGrid);
      AddParam(CoverageSize);
      AddParam(IntervalDesignContours);

      AddParam(SurfaceOffset);
      AddParam(ResetSurfaceOffset);

      AddParam(DescriptionForDataManager);

      AddParam(InitialFilePath);

      AddParam(OpenLastWOJob);
      AddParam(EnableAutoAccept);

      AddParam(SucceedOpeningWOJob);
      AddParam(ShowDesignUnitWarning);
      AddParam(SiteUnitsMissing);

      AddParam(IsCreatingNewSite);
      AddParam(IsDownloadingNewSite);
      AddParam(IgnoreInvalidPtNameOnLoad);

      AddParam(NeedToLogDcFile);

      AddParam(RoadOptions);

      AddParam(HideCancelButton);

      AddParam(SendDiagnosticsData);

      // These parameters belong to ImportPointsWorkflowArgs but are registered in this set too.
      // Their position before CurrentOperatorName matters, as the comment on that call notes.
      AddParam(ImportPointsWorkflowArgs.ImportFilePath);
      AddParam(ImportPointsWorkflowArgs.IsEditingStyleGuide);

      AddParam(ImportPointsWorkflowArgs.SelectedStyleGuideName);
      AddParam(ImportPointsWorkflowArgs.IsEditingStyleGuideDesign);
      AddParam(OperatorNameList);

      AddParam(CurrentOperatorName); // must be after ImportPointsWorkflowArgs.ImportFilePath because of validator
      AddDataType("OperatorManager", typeof(string)); // must be after AddParam (30725)

      // ReturnMethod is only declared here and gets no starting value in this constructor. The two
      // slots that follow are given starting values right after being declared.
      AddDataType("ReturnMethod", typeof(bool));
      AddDataType("UpdateWOSiteIDMethod", typeof(bool));
      // UpdateWOSiteIDMethod starts as true, while OpenWorkOrderCancelled below starts as false.
      SetData("UpdateWOSiteIDMethod", true);

      // 295118
      AddDataType("OpenWorkOrderCancelled", typeof(bool));
      SetData("OpenWorkOrderCancelled", false);

      // This slot is typed to the IStyleGuideManager interface rather than a concrete class, and
      // no value is set for it in this constructor.
      AddDataType("StyleGuideManager", typeof(IStyleGuideManager));
    }

    #region LoadDynamicParams
    /// <summary>
    /// Runs three independent checks against the given settings, one each for sites, work orders
    /// and designs. It returns only the parameters created during this call, and the list is empty
    /// when no wrapper contains the settings. Every created parameter is both registered through
    /// AddParam and added to the returned list.
    /// </summary>
    protected override List<Param> LoadDynamicParams(Settings.Settings settings)
    {
      List<Param> dynamicParams = new List<Param>();

      if (siteParamsSettings.ContainsSettings(settings))
      {
        #region Previously Selected Sites
        {
          // Unregisters the previous batch so repeated calls do not leave stale parameters
          // registered. The dictionary is cleared only after the loop, because removing entries
          // while enumerating Keys would throw InvalidOperationException.
          foreach (int oldIndex in OldSelectedSites.Keys)
          {
            StringParam oldSite = OldSelectedSites[oldIndex];
            RemoveParam(oldSite);
          }

          OldSelectedSites.Clear();

          int index = 0;
          // The name is built before index is incremented, so the keys and name suffixes both run
          // from 0 to MAX_OLD_SITES minus 1. Previous-site parameters get no third argument,
          // unlike the work-order and design ones.
          while (index < MAX_OLD_SITES)
          {
            StringParam oldSite = new StringParam("PreviousSite" + index, siteParamsSettings);
            OldSelectedSites.Add(index, oldSite);
            index++;

            AddParam(oldSite);
            dynamicParams.Add(oldSite);
          }
        }
        #endregion
      }

      if (woParamsSettings.ContainsSettings(settings))
      {
        #region Repair Previously Selected WorkOrders
        {
          // Same remove-then-clear order as the site block, applied to the work-order dictionary.
          foreach (int oldIndex in OldSelectedWorkOrders.Keys)
          {
            StringParam oldWO = OldSelectedWorkOrders[oldIndex];
            RemoveParam(oldWO);
          }

          OldSelectedWorkOrders.Clear();

          int index = 0;
          while (index < MAX_OLD_WORKORDERS)
          {
            // Each previous work order is linked to SelectedSite and stored through
            // woParamsSettings, the same way SelectedWorkOrder itself is declared.
            StringParam oldWorkOrder = new StringParam("PreviousWorkOrder" + index, woParamsSettings, SelectedSite);
            OldSelectedWorkOrders.Add(index, oldWorkOrder);
            index++;

            AddParam(oldWorkOrder);
            dynamicParams.Add(oldWorkOrder);
          }
        }
        #endregion
      }

      if (designParamsSettings.ContainsSettings(settings))
      {
        #region Repair Previously Selected Designs
        {
          // Same remove-then-clear order as the site block, applied to the design dictionary.
          foreach (int oldIndex in OldSelectedDesigns.Keys)
          {
            StringParam oldDesign = OldSelectedDesigns[oldIndex];
            RemoveParam(oldDesign);
          }

          OldSelectedDesigns.Clear();

          int index = 0;
          while (index < MAX_OLD_DESIGNS)
          {
            // Each previous design is linked to SelectedWorkOrder through designParamsSettings,
            // matching the declaration of SelectedDesign.
            StringParam oldDesign = new StringParam("PreviousDesign" + index, designParamsSettings, SelectedWorkOrder);
            OldSelectedDesigns.Add(index, oldDesign);
            index++;

            AddParam(oldDesign);
            dynamicParams.Add(oldDesign);
          }
        }
        #endregion
      }

      // The list may hold parameters from more than one level if the given settings match more
      // than one wrapper.
      return dynamicParams;
    }
    #endregion
  }
}
