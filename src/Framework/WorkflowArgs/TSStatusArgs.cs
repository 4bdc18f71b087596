/*
 * Nine public static flags for enabling status buttons, each true by default; being static, they
 * are shared across every instance rather than carried per argument set.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.TELMELIX.Framework.Workflow;

    public class TSStatusArgs : BaseWorkflowArgs
    {
		/// <summary>
		/// Not readonly, so any code can switch a button off.
		/// </summary>
		public static bool EnableSearchButton = true;
		public static bool EnableDRButton = true;
		public static bool EnableAutoLockButton = true;
		public static bool EnableEDMButton = true;
		public static bool EnableLevelingButton = true;
		public static bool EnableTurnToButton = true;
		public static bool EnableTracklightButton = true;
		public static bool EnableLaserButton = true;
		public static bool EnableJoystickButton = true;
    }
}
