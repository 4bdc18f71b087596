using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of report control.
    /// </summary>
    public interface IGCReportControl : IGCUIControl
    {
        /// <summary>
        /// Adds the report item to the control for display.
        /// </summary>
        /// <param name="reportItem">The report group item object to be added.</param>
        void AddReportItem(ReportGroupItem reportItem);

        /// <summary>
        /// Adds the report items to the control for display.
        /// </summary>
        /// <param name="reportItems">The report group item objects to be added.</param>
        void AddReportItems(IEnumerable<ReportGroupItem> reportItems);

        /// <summary>
        /// Remove All Items.
        /// </summary>
        void RemoveAllItems();
    }
}
