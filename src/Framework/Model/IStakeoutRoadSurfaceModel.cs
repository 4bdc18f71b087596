using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// Fixed steps along the road at a set interval; Random stakes wherever the user is.
    /// </summary>
    public enum StakeIntervalMode
    {
        Fixed,
        Random
    }

    /// <summary>
    /// This is the central interface for all road surface stakeout.
    /// </summary>
    public interface IStakeoutRoadSurfaceModel : IPositionMapModel, IStakeoutModel, IStakeoutRoadModel
    {
        #region methods

        /// <summary>
        /// Surface variant of CreateNewStakeoutRoadModel; it returns the general road model type.
        /// </summary>
        IStakeoutRoadModel CreateNewStakeoutSurfaceRoadModel(IGCXSection xsection);

        /// <summary>
        /// Calc stakeout location when surface is presented by a xsection in 3D. If the gpsLoc is nowhere close to the working xsection not stakeout location is returned (null).
        /// </summary>
        NLLocation GetStakeoutLoc(NLLocation gpsLoc, StakeIntervalMode eMode);

        /// <summary>
        /// Generate report for road surface, major function is for generate pc code
        /// </summary>
        Report GenerateReport(NLLocation gpsLoc, StakeIntervalMode eMode);

        /// <summary>
        /// The eMode overloads let the map follow the same interval mode as GetStakeoutLoc, so the
        /// two stay in step.
        /// </summary>
        IEnumerable<IMapObject> GetPlanMapObjects(NLLocation gpsLoc, IGCUIFactory UI, StakeIntervalMode eMode);
        IEnumerable<IMapObject> GetXSectionMapObjects(NLLocation gpsLoc, IGCUIFactory UI, StakeIntervalMode eMode);

        #endregion methods
    }
}
