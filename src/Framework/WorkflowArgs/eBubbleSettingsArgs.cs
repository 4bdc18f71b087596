/*
 * Declares the eBubble workflow arguments: constant defaults for responsiveness and sensitivity,
 * and static integer, double and boolean parameters bound to the eBubble section of SiteSettings.
 * The constructor registers those parameter objects with the base workflow args and pairs the
 * TASK_LOGGER key with a task logger data type. Because the parameters are static, every instance
 * registers the same objects and so shares their values.
 */
using System;
using System.Windows.Forms;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  public class eBubbleSettingsArgs : BaseWorkflowArgs
  {
    #region data

    public const string     TASK_LOGGER     =   "TaskLogger";

    public const string EBUBBLE_SETTINGS_GROUP = "eBubble";
    /// <summary>
    /// Sensitivity values fall as sensitivity rises, from 130 for low to 8 for high; the response
    /// values likewise halve from 88 for slow through 44 to 22 for fast.
    /// </summary>
    public const int EBUBBLE_SENSITIVITY_LOW = 130;
    public const int EBUBBLE_SENSITIVITY_MEDIUM = 40;
    public const int EBUBBLE_SENSITIVITY_HIGH = 8;
    public const int EBUBBLE_RESPONSE_SLOW = 88;
    public const int EBUBBLE_RESPONSE_MEDIUM = 44;
    public const int EBUBBLE_RESPONSE_FAST = 22;

    /// <summary>
    /// Binds to AllSiteSettings.Instance, whereas s_ARGS and every parameter below use
    /// SiteSettings.Instance.
    /// </summary>
    private   static  ArgSettings                     s_ALL_SITE_ARGS =   new ArgSettings ( new ISettings []
                                                                                                {
                                                                                                AllSiteSettings.Instance
                                                                                                }, @"eBubble" );
    /// <summary>
    /// Static initializers run in textual order, so s_ARGS must stay above the parameters that
    /// reference it or they would receive null.
    /// </summary>
    private   static  ArgSettings                     s_ARGS          =   new ArgSettings ( new ISettings []
                                                                                                {
                                                                                                SiteSettings.Instance
                                                                                                }, @"eBubble" );

    public      static  IntParam                      eBubbleResponse       =   new IntParam (@"eBubble_Responsiveness", s_ARGS, EBUBBLE_RESPONSE_MEDIUM );
    public      static  IntParam                      eBubbleSensitivity    =   new IntParam (@"eBubble_Sensitivity", s_ARGS, EBUBBLE_SENSITIVITY_MEDIUM );
    /// <summary>
    /// Declared before eBubbleTiltTolerance for the same ordering reason, since that parameter
    /// takes this formatter.
    /// </summary>
    public      static  Converter.IDoubleFormatter    formatterTolerance    =   Converter.Formatters.Instance.GetDoubleFormatter (Converter.DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE);
    public      static  DoubleParam                   eBubbleTiltTolerance  =   new DoubleParam (@"eBubble_Tilt_Tolerance", s_ARGS, 0.02 /* 20mm */, formatterTolerance);
    public      static  BoolParam                     EnableTiltCompensation     =   new BoolParam (@"eBubble_Tilt_Compensation_Enabled", s_ARGS, false );
    public      static  BoolParam                     EnableTiltToleranceWarning =   new BoolParam (@"eBubble_Tilt_Out_Of_Tolerance_Warning_Enabled", s_ARGS, true );

    #endregion
    public eBubbleSettingsArgs ( )
    {
      this.AddParam ( eBubbleResponse);
      this.AddParam ( eBubbleSensitivity);
      this.AddParam ( eBubbleTiltTolerance );
      this.AddParam ( EnableTiltCompensation);
      this.AddParam ( EnableTiltToleranceWarning);

      // Pairs the TASK_LOGGER key with the Data.IGCTaskLogger type in the base args.
      this.AddDataType ( TASK_LOGGER, typeof ( Data.IGCTaskLogger ) );
    }
  }
}
