/*
 * Workflow arguments for the wireless mode: two integer parameters that default to -1, a boolean
 * that defaults to false, and the reinit flag taken from ConnectGPSArgs.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class WirelessModeArgs : BaseWorkflowArgs
    {
        public const string LAST_RADIO_WIRELESSMODE = "LastRadioWirelessMode";
        public const string LAST_BASE_RADIO_WIRELESSMODE = "LastBaseRadioWirelessMode";
        public const string HAS_SET_MODE = "HasSetMode";
        /// <summary>
        /// Static and created with null settings, so every instance shares these three parameter
        /// objects.
        /// </summary>
        public static Workflow.IntParam LastRadioWirelessMode = new IntParam( LAST_RADIO_WIRELESSMODE, null, -1 );
        public static Workflow.IntParam LastBaseRadioWirelessMode = new IntParam( LAST_BASE_RADIO_WIRELESSMODE, null, -1 );
        public static Workflow.BoolParam HasSetMode = new BoolParam(HAS_SET_MODE, null, false);

        public WirelessModeArgs()
        {
            AddParam( LastRadioWirelessMode );
            AddParam( LastBaseRadioWirelessMode );
            AddParam(HasSetMode);
            // Registers the parameter object defined on ConnectGPSArgs instead of creating a new
            // one, so both argument sets hold the same instance.
            AddParam(ConnectGPSArgs.ReinitRtkEngine);
        }

    }
}
