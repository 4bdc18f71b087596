using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// Selects which report GenerateReport builds; IMapModel and IPositionMapModel both expose it
    /// as ReportType.
    /// </summary>
    public enum ReportType
    {
        Summary, 
        Detail, 
    }

    /// <summary>
    /// This interface is used to recalculate map objects and data for map based on design position about stakeout information
    /// e.g. In roading stakeout, it is station, offset, and azimuth
    ///      In surface stakeout, it is xsection and stationOffset.
    /// </summary>
    public interface IMapModel
    {
        #region properties

        // This the primary report type this model is configured for summary or detail
        ReportType ReportType { get; set; }

        #endregion properties

        #region methods

        /// <summary>
        /// Get Map Objects on Plan view based on a user specified position 
        /// </summary>
        IEnumerable<IMapObject> GetPlanMapObjects(IGCUIFactory UI);

        /// <summary>
        /// Get Map Objects on XS view based on a user specified position 
        /// </summary>
        IEnumerable<IMapObject> GetXSectionMapObjects(IGCUIFactory UI);

        /// <summary>
        /// Get GPS report based none design position.
        /// </summary>
        Report GenerateReport();

        #endregion methods

    }
}
