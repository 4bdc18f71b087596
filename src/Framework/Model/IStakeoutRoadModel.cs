/*
 * Declares the road stakeout model. It can create a new model for a given cross-section and offers
 * plan and cross-section map object overloads that take either a selection flag or an explicit
 * cross-section. It also exposes the working cross-section, station and azimuth, and a measured
 * station and offset that callers may set.
 */
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This is the central interface for all road stakeout units such as road feature, road surface and lwdx stakeout.
    /// </summary>
    public interface IStakeoutRoadModel : IPositionMapModel, IStakeoutModel
    {
        #region properties

        IStakeoutRoadModel CreateNewStakeoutRoadModel(IGCXSection xsection);

        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI, bool bSelection);
        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI, IGCXSection xsection);
        IEnumerable<IMapObject> GetXSectionMapObjects(NLLocation gpsLoc, IGCUIFactory UI, bool bSelection);
        /// <summary>
        /// The parameter order differs from the plan-view overload above: here xsection comes
        /// before UI, so calls to the two cannot share one argument list.
        /// </summary>
        IEnumerable<IMapObject> GetXSectionMapObjects(NLLocation gpsLoc, IGCXSection xsection, IGCUIFactory UI);

        IGCXSection WorkingXSection { get; }
        StationPoint WorkingStation { get; }
        double WorkingStationAzimuth { get; }
        /// <summary>
        /// Unlike the working values, which are read-only, the measured station and offset have
        /// setters.
        /// </summary>
        StationPoint MeasuredStation { get; set; }
        double MeasuredStationOffset { get; set; }
        #endregion properties

    }
}
