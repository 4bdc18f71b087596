namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  using Brimeto.Notelib;
  using System.Collections.Generic;
  using Brimeto.TELMELIX.Framework.Settings;
  using Brimeto.TELMELIX.Framework.Converter;
  using Brimeto.TELMELIX.Resources;
  using Brimeto.TELMELIX.Framework.Workflow;

  /// <summary>
  /// Parameters used by the Define2DObjectElevation workflow
  /// </summary>
  public partial class Define2DObjectElevationArgs : BaseWorkflowArgs
  {
    #region Enumerated Types

    /// <summary>
    /// Special for TELMELIX
    /// </summary>
    public enum Define2DObjectElevations
    {
      /// <summary>
      /// Extract from design surface
      /// </summary>
      DesignSurfaceAtOffset,



      /// <summary>
      /// Extrapolate from line #1 of the object
      /// </summary>
      ExtrapolateFromLine1,



      /// <summary>
      /// Extrapolate from line #2 of the object
      /// </summary>
      ExtrapolateFromLine2,



      /// <summary>
      /// Use the elevation value defined by the user
      /// </summary>
      EnteredElevation,



      /// <summary>
      /// Give no consideration to elevations, useful for design objects that don't need elevations
      /// </summary>
      IgnoreElevation,



      /// <summary>
      /// Extract from existing point
      /// </summary>
      ExtractFromPoint,
    }

    #endregion

    #region Static Fields

    /// <summary>
    /// Argument settings
    /// </summary>
    private static ArgSettings woSettings;



    /// <summary>
    /// Elevation option parameter (choice of Define2DObjectElevations enum)
    /// </summary>
    public static IntParam ElevationOption;



    /// <summary>
    /// Elevation value if manually entering elevation
    /// </summary>
    public static DoubleParam EnteredElevation;



    /// <summary>
    /// Point name to extract elevation from
    /// </summary>
    public static StringParam ExtractFromPointName;



    /// <summary>
    /// Elevation methods available for selection
    /// </summary>
    public static Define2DObjectElevationMethod[] define2DObjectElevationMethods;

    #endregion

    #region Public Fields

    /// <summary>
    /// Opton to use a Surface for intercepts in staking
    /// </summary>
    public const string ShowSurfaceOption = "ShowSurfaceOption";



    /// <summary>
    /// Opton to use the elevation from Line1 in staking
    /// </summary>
    public const string ShowLine1ElevationOption = "ShowLine1ElevationOption";



    /// <summary>
    /// Line1Elevation is the name of the workflow arg to pull the elevation from line 1
    /// </summary>
    public const string Line1Elevation = "Line1Elevation";



    /// <summary>
    /// Opton to use the elevation from Line2 in staking
    /// </summary>
    public const string ShowLine2ElevationOption = "ShowLine2ElevationOption";



    /// <summary>
    /// Line2Elevation is the name of the workflow arg to pull the elevation from line 2
    /// </summary>
    public const string Line2Elevation = "Line2Elevation";
    #endregion

    #region public Methods
    /// <summary>
    /// Default constructor
    /// </summary>
    public Define2DObjectElevationArgs()
    {AddParam(ElevationOption);AddParam(MeasurementSettingWorkflowArgs.SurfaceOffset);AddParam(MeasurementSettingWorkflowArgs.SurfaceOffsetType);AddParam(StakeoutRoadSettingWorkflowArgs.RoadSubgrade);AddParam(StakeoutRoadSettingWorkflowArgs.RoadOffsetType);AddParam(StakeoutRoadSettingWorkflowArgs.RoadOffsetDirection);AddParam(EnteredElevation);AddParam(ExtractFromPointName);AddDataType(ShowSurfaceOption, typeof(bool), true);AddDataType("UseRBCadCoordinates", typeof(bool), false);AddDataType("SubGradeChainageList", typeof(List<double>), null);AddDataType("ApplyUsdOffsets", typeof(bool), false);AddDataType("SubGradeOffsetList", typeof(List<double>), null);}
    #endregion

    #region Structure Initializers

    /// <summary>
    /// Static class constructor
    /// </summary>
    static Define2DObjectElevationArgs()
    {woSettings = new ArgSettings(new ISettings[1]{WOSettings.Instance}, "Define2DObjectElevationArgs");ElevationOption = new IntParam("ElevationOption", woSettings, 0);EnteredElevation = new DoubleParam("EnteredElevation", woSettings, 0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));ExtractFromPointName = new StringParam("ExtractFromPointName", woSettings);define2DObjectElevationMethods = new Define2DObjectElevationMethod[6]{
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.DesignSurfaceAtOffset),
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.ExtractFromPoint),
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.ExtrapolateFromLine1),
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.ExtrapolateFromLine2),
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.EnteredElevation),
                                                                                    new Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations.IgnoreElevation)
                                                                                  };
    }
    #endregion

    #region Supporting Classes/Structures/Enumeration

    /// <summary>
    /// Display wrapper for the elevation methods
    /// </summary>
    public partial class Define2DObjectElevationMethod : NLEnumFormatWrapper<Define2DObjectElevationArgs.Define2DObjectElevations>
    {
      public Define2DObjectElevationMethod(Define2DObjectElevationArgs.Define2DObjectElevations value) : base(value)
      {
      }

      #region Protected Methods
      /// <summary>
      /// Given the value of an Define2DObjectElevations returns the related NLString
      /// </summary>
      /// <param name="value">The value</param>
      /// <returns>The associated NLSmartString</returns>
      protected override NLSmartString GetName(Define2DObjectElevationArgs.Define2DObjectElevations value)
      {switch(value){case Define2DObjectElevationArgs.Define2DObjectElevations.DesignSurfaceAtOffset:return SCS900Strings.Item_ExtractFromSurface;case Define2DObjectElevationArgs.Define2DObjectElevations.ExtrapolateFromLine1:return SCS900Strings.Item_ExtractFromLine1;case Define2DObjectElevationArgs.Define2DObjectElevations.ExtrapolateFromLine2:return SCS900Strings.Item_ExtractFromLine2;case Define2DObjectElevationArgs.Define2DObjectElevations.EnteredElevation:return SCS900Strings.Item_EnterAnElevation;case Define2DObjectElevationArgs.Define2DObjectElevations.IgnoreElevation:return SCS900Strings.Value_StakeLineElevMethod_Ignore;case Define2DObjectElevationArgs.Define2DObjectElevations.ExtractFromPoint:return SCS900Strings.Item_ExtractFromPoint;}return SCS900Strings.Value_N_A;}
      #endregion
    }
    #endregion
  }

}
