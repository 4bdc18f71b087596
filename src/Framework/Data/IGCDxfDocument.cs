using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// DXF document; the load flags must be set before the file is opened.
    /// </summary>
    public interface IGCDxfDocument: IGCDocument, IGCShapeObjectDocument
    {
        #region Interface methods

        /// <summary>
        /// Gets or sets if the stakeout points should be loaded or not.
        /// </summary>
        bool ShouldLoadStakeoutPoints { get; set; }

        /// <summary>
        /// Gets or sets if the arc features should be loaded or not.
        /// </summary>
        bool ShouldLoadArc { get; set; }

        /// <summary>
        /// Gets or sets if the circle featureshould be loaded or not.
        /// </summary>
        bool ShouldLoadCircle { get; set; }

        /// <summary>
        /// Returns a string list of all the arc feature names.
        /// </summary>
        IEnumerable<string> GetArcNames();

        /// <summary>
        /// Returns a string list of all the circle feature names.
        /// </summary>
        IEnumerable<string> GetCircleNames();
        #endregion
    }
}
