using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This interface is used to calculate map objects and data for map based on a position.
    /// </summary>
    public interface IPositionMapModel
    {
        #region properties

        // This the primary report type this model is configured for summary or detail
        ReportType ReportType { get; set; }

        #endregion properties

        #region methods

        /// <summary>
        /// Get Map Objects on Plan view based on a user specified position 
        /// </summary>
        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI);

        /// <summary>
        /// Get Map Objects on XS view based on a user specified position 
        /// </summary>
        IEnumerable<IMapObject> GetXSectionMapObjects(NLLocation gpsLoc, IGCUIFactory UI);

        /// <summary>
        /// Get GPS report based none design position.
        /// </summary>
        Report GenerateReport(NLLocation gpsLoc);

        #endregion methods

    }
}
