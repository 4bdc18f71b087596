using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// A check point that pairs a design point with a measured point.
    /// </summary>
    public interface IGCCheckPoint
    {
        #region Properties
        /// <summary>
        /// The object this check point was created from.
        /// </summary>
        IGCUtilityObject OriginalObject { get; }
        Guid SyncId { get; }
        Guid IssueId { get;  }
        /// <summary>
        /// Gets the Check Point name.
        /// </summary>
        string Name { get; }
        
        /// <summary>
        /// Gets the Checkpoint location.
        /// </summary>
        NLLocation Location { get; }

        /// <summary>
        /// Gets the Check Point (design) Design Point..
        /// </summary>
        IGCPoint DesignPoint { get; }
        
        /// <summary>
        /// Gets the Check Point (measured) point.
        /// </summary>
        IGCPoint MeasuredPoint { get; }

        /// <summary>
        /// Gets the Project Guid.
        /// </summary>
        Guid ProjectGuid { get; }

        /// <summary>
        /// Keys that link the check point to its inspection collection.
        /// </summary>
        Guid ObjectGuid { get; }
        Guid InspectionCollectionGuid { get; }

        /// <summary>
        /// Enumerates the design criteria to check.
        /// </summary>
        IEnumerable<IGCInspectionDesignCriterion> InspectionCollection { get; }

        /// <summary>
        /// Gets all of the InspectionCollections in a fast index accessor manner
        /// </summary>
        Dictionary<Guid, NLSmartString> AllInspectionCollections { get; }

        #endregion

        /// <summary>
        /// Moves the design point to the given location.
        /// </summary>
        void UpdateDesignPtLocation(NLLocation loc);
    }
}
