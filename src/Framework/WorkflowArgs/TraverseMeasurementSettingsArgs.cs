namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.TELMELIX.Framework.Workflow;
    using Brimeto.TELMELIX.Framework.Converter;

    #region class TraverseMeasurementSettingsArgs
    /// <summary>
	/// A setup args class for Traverse measurements.
	/// </summary>
	public class TraverseMeasurementSettingsArgs : TsSetupArgs
	{
        #region Keys used while saving and deleting the arguments
        const string Category = "TraverseMeasurement";
        const string AreSetttingsDefinedKey = "AreSetttingsDefined";
        const string FaceOrderKey = "FaceOrder";
        const string RoundOrderKey = "RoundOrder";
        const string NumberOfRoundsKey = "NumberOfRounds";
        const string F1F2TolAngDiffKey = "F1F2AngleDifferenceTolerance";
        const string F1F2TolDistDiffKey = "F1F2DistanceDifferenceTolerance";
        #endregion

        #region DATA MEMBERS
        /// <summary>
        /// The settings used for saving and retrieving the parameters. 
        /// </summary>
        static ArgSettings m_settings = new ArgSettings(new Brimeto.TELMELIX.Framework.Settings.ISettings[] { Brimeto.TELMELIX.Framework.Settings.SiteSettings.Instance }, Category);

        /// <summary>
        /// Tag for defining user wants to use traverse alignment settings or use generic ones.
        /// </summary>
        public static BoolParam AreSettingsDefined = new BoolParam(AreSetttingsDefinedKey, m_settings, false);

        /// <summary>
        /// The face order setting.
        /// </summary>
        public static IntParam FaceOrder = new IntParam(FaceOrderKey, m_settings, 0);

        /// <summary>
        /// The round order setting.
        /// </summary>
        public static IntParam RoundOrder = new IntParam(RoundOrderKey, m_settings, 0);
        
        /// <summary>
        /// The number of rounds setting.
        /// </summary>
        public static IntParam NumberOfRounds = new IntParam(NumberOfRoundsKey, m_settings, 2, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE, new MinValidator<int>(1, true)));

        /// <summary>
        /// Angle tolerance setting for F1-F2 difference
        /// </summary>
        public static DoubleParam StdDevAngleTol = new DoubleParam(F1F2TolAngDiffKey, m_settings, 2.42406840554768e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

        /// <summary>
        /// Distance tolerance setting for F1-F2 difference.
        /// </summary>
        public static DoubleParam StdDevDistanceTol = new DoubleParam(F1F2TolDistDiffKey, m_settings, 0.04, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));
        #endregion

        /// <summary>
        /// This constructor is to create an object which contains 
        /// all the workflow arguments required for total station Traverse measurement.
        /// </summary>
        public TraverseMeasurementSettingsArgs()
        {
            AddParam(AreSettingsDefined);
			AddParam(FaceOrder);
			AddParam(RoundOrder);
			AddParam(NumberOfRounds);
			AddParam(StdDevAngleTol);
			AddParam(StdDevDistanceTol);
        }
    }
    #endregion
}
