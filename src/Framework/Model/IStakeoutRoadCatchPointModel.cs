/*
 * Adds hinge-point checks to road catch point stakeout, plus plan-view map object overloads. These
 * overloads take a selection flag and then either a flag for showing the catch point or a tangent
 * location.
 */
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This interface is used to calculate map objects and data for map.
    /// </summary>
    public interface IStakeoutRoadCatchPointModel : IPositionMapModel, IStakeoutModel, IStakeoutRoadModel, IStakeoutCatchPointModel
    {
        #region methods

        bool IsSameSideAsHingePoint(NLLocation mapLoc);
        /// <summary>
        /// The tolerance dTol is passed in on each call, so different callers can apply different
        /// closeness limits to the same hinge.
        /// </summary>
        bool IsLocationCloseToHinge(NLLocation mapLoc, double dTol);
        bool IsSingleTieSlope();

        /// <summary>
        /// The two overloads differ only in their last parameter: a bool shows or hides the catch
        /// point, and an NLLocation supplies a tangent point.
        /// </summary>
        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI,
            bool bSelection, bool bShowCatch);

        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI,
            bool bSelection, NLLocation locTangent);

        #endregion methods

    }
}
