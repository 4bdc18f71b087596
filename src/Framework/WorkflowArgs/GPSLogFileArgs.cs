/*
 * Workflow arguments holding one string parameter, the log file name, whose settings come from
 * SiteSettings under the "GPSLogFileArgs" key.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class GPSLogFileArgs : Workflow.BaseWorkflowArgs
    {
        private static Workflow.ArgSettings argSettings = new Workflow.ArgSettings(new Settings.ISettings[] { Settings.SiteSettings.Instance }, "GPSLogFileArgs");
        /// <summary>
        /// Static, so every instance registers this same parameter object.
        /// </summary>
        public static Workflow.StringParam LogFileName = new Workflow.StringParam("LogFileName", argSettings);

        public GPSLogFileArgs()
        {
            AddParam(LogFileName);
        }
    }
}
