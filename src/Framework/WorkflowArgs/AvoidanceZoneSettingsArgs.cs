/*
 * Exposes one workflow parameter, the avoidance-zone Tolerance, stored through SiteSettings with
 * KeyInAvoidanceZone as the settings name and formatted as a positive vertical distance.
 */
using System;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Arguments for the settings of controller avoidance zone.
    /// </summary>
    public class AvoidanceZoneSettingsArgs : BaseWorkflowArgs
    {
        public AvoidanceZoneSettingsArgs()
        {
            AddParam(Tolerance);
        }


        static ArgSettings m_Settings = new ArgSettings(new Settings.ISettings[] { Settings.SiteSettings.Instance }, "KeyInAvoidanceZone");
        public static Converter.IDoubleFormatter m_formatter = Converter.Formatters.Instance.GetDoubleFormatter(Converter.DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE);
        /// <summary>
        /// Needs m_formatter, which is already set because it is declared on the line above and
        /// static initializers run in that order.
        /// </summary>
        public static DoubleParam Tolerance = new DoubleParam("Tolerance", m_Settings, 0.00, m_formatter);
    }
}
