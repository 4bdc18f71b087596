/*
 * Defines the network measurement setup values as static parameters stored in the site settings,
 * each under a key prefixed with "NetworkMeasurement.". Because the parameters are static, every
 * instance shares the same objects; the constructor only registers them with the instance's
 * parameter list.
 */
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Utilities;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class NetworkMeasurementSettingsArgs : TsSetupArgs
    {
        #region Constructor

        /// <summary>
        /// Registers the six shared static parameters on this instance; a parameter not passed to
        /// AddParam here is not part of this args object.
        /// </summary>
        public NetworkMeasurementSettingsArgs()
        {
            AddParam(AreSettingsDefined);

            AddParam(FaceOrder);

            AddParam(RoundOrder);

            AddParam(NumberOfRounds);
            AddParam(StdDevAngleTol);
            AddParam(StdDevDistanceTol);
        }

        #endregion

        #region Static members

        private const string HelperText = "NetworkMeasurement";
        private const string AreSetttingsDefinedKey = "AreSetttingsDefined";
        private const string FaceOrderKey = "FaceOrder";
        private const string RoundOrderKey = "RoundOrder";
        private const string NumberOfRoundsKey = "NumberOfRounds";
        private const string F1F2AngleDifferenceToleranceKey = "F1F2AngleDifferenceTolerance";
        private const string F1F2DistanceDifferenceToleranceKey = "F1F2DistanceDifferenceTolerance";

        /// <summary>
        /// Must stay declared above the parameter fields: static fields initialize in textual
        /// order, so moving it below them would hand them a null settings object.
        /// </summary>
        private static ArgSettings settings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, HelperText);

        #endregion

        /// <summary>
        /// Keys are built by joining the helper text and key with a dot, giving for example
        /// "NetworkMeasurement.FaceOrder" for the face order parameter.
        /// </summary>
        public static BoolParam AreSettingsDefined = new BoolParam(HelperText + "." + AreSetttingsDefinedKey, settings, false);
        public static IntParam FaceOrder = new IntParam(HelperText + "." + FaceOrderKey, settings, 0);
        public static IntParam RoundOrder = new IntParam(HelperText + "." + RoundOrderKey, settings, 0);
        /// <summary>
        /// Defaults to 2 rounds, and its formatter carries a minimum validator set to 1.
        /// </summary>
        public static IntParam NumberOfRounds = new IntParam(HelperText + "." + NumberOfRoundsKey, settings, 2, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE, new MinValidator<int>(1, true)));
        public static DoubleParam StdDevAngleTol = new DoubleParam(HelperText + "." + F1F2AngleDifferenceToleranceKey, settings, 2.42406840554768e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));
        /// <summary>
        /// Defaults to 0.04, formatted as a positive vertical distance.
        /// </summary>
        public static DoubleParam StdDevDistanceTol = new DoubleParam(HelperText + "." + F1F2DistanceDifferenceToleranceKey, settings, 0.04, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));
    }
}
