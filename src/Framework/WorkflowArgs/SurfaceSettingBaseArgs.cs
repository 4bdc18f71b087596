namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	using Brimeto.TELMELIX.Framework.Settings;
    using Brimeto.TELMELIX.Framework.Workflow;
    using Brimeto.TELMELIX.Framework.Converter;
    using Brimeto.TELMELIX.Framework.Position;
    using Brimeto.TELMELIX.Resources;
    using Brimeto.Notelib;

    /// <summary>
    /// This class serves as the base class for Surface Free Traverse Points and the MachineMeasurement workflow args classes. 
    /// Only those fields that are needed as common variables or while decoding a variable from a legacy collection are present in this class.
    /// </summary>
    public class MeasurementSettingBaseArgs : BaseWorkflowArgs
    {
        #region DATA MEMBERS
        //PRIVATE DATA MEMBERS
        /// <summary>
        /// Settings to be used in all child classes.
        /// </summary>
		protected static ArgSettings m_settings = new ArgSettings(new ISettings[] { WOSettings.Instance }, WO_Strings.Catgeory_MeasurementSettings);

        /// <summary>
        /// The double formatter.
        /// </summary>
        public static IDoubleFormatter m_dbleFormatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
        
        /// <summary>
        /// The int formatter.
        /// </summary>
        public static IIntFormatter m_intFormatter = Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE);
        
        // PUBLIC DATA MEMBERS
        /// <summary>
        /// Gets the current grid filling size.
        /// </summary>
        public static DoubleParam GridSize = new DoubleParam(WO_Strings.Param_GridSize, m_settings, 10.0, m_dbleFormatter);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementSettingBaseArgs"/> class.
        /// </summary>
        public MeasurementSettingBaseArgs()
        {
            AddParam(GridSize);
        }
    }

    /// <summary>
    /// This class serves as the Surface MachMeas workflow args classes. 
    /// Only those fields that are needed as common variables or while decoding a variable from a legacy collection are present in this class.
    /// </summary>
    public class MovingMeasurementSettingArgs : MeasurementSettingBaseArgs
    {
		/// <summary>
		/// Constant to specify the current measure mode
		/// </summary>               
		public const string CurrentMeasureMode = "CurrentMeasureMode";
        /// <summary>
        /// Constant to specify the previous measure mode
        /// </summary>               
        public const string PreviousMeasureMode = "PreviousMeasureMode";

        /// <summary>
        /// Gets the moving measure record mode.
        /// </summary>
		public static IntParam RecordIntervalMode = new IntParam(MC_Strings.Param_RecordIntervalMode, m_settings, 0);

        /// <summary>
        /// The Time interval for moving measurement
        /// </summary>
		public static IntParam Time = new IntParam(MC_Strings.Param_RecordIntervalTime, m_settings, 10);

        /// <summary>
        /// The Density interval for moving measurement
        /// </summary>
        public static DoubleParam Density = new DoubleParam(MC_Strings.Param_RecordIntervalDensity, m_settings, 5.0, m_dbleFormatter);

        /// <summary>
        /// The ElevationChange interval for moving measurement
        /// </summary>
		public static DoubleParam ElevationChange = new DoubleParam(MC_Strings.Param_RecordIntervalElevationChange, m_settings, 0.2, m_dbleFormatter);

        /// <summary>
        /// Initializes a new instance of the <see cref="MovingMeasurementSettingArgs"/> class.
        /// </summary>
		public MovingMeasurementSettingArgs()
		{
			AddParam(RecordIntervalMode);
			AddParam(Time);
			AddParam(Density);
			AddParam(ElevationChange);

            AddParam(ConnectGPSArgs.LastWalkingAntennaHeight);
            AddParam(ConnectGPSArgs.LastDrivingAntennaHeight);
            AddParam(ConnectGPSArgs.LastUseQuickRelease);
            AddParam(ConnectGPSArgs.LastUsePoleMount);
            AddParam(ConnectGPSArgs.LastAntennaHeight);

            AddParam(TsSetupArgs.LastWalkingTargetHt);
            AddParam(TsSetupArgs.LastVehicleTargetHt);

			AddDataType(MC_Strings.CommonArgPrefixModeKey, typeof(MEASUREMODE));	// Default
            AddDataType(MC_Strings.CommonArgCurrentModeKey, typeof(MEASUREMODE));   // Current
		}
    }
}
