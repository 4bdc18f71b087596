/*
 * Declares the named values a point-selection workflow passes around: each constant is a lookup
 * key, and the constructor registers each key with its expected type through the base class's
 * AddDataType.
 */
#region Namespaces
using System;
using Brimeto.TELMELIX.Framework.Workflow;
#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SelectPointListItemWorkflowArgs : BaseWorkflowArgs
    {
        #region Fields (3)
        /// <summary>
        /// Multiple Point types specified by a list of types
        /// </summary>
        public const string POINT_TYPES = "PointTypes";
        public const string SELECTED_POINT = "SELECT_POINT";
        public const string POINT1D_ENABLED = "1D_Point_Enabled";
        #endregion Fields

        #region Constructors

        public SelectPointListItemWorkflowArgs()
        {
            AddDataType(POINT_TYPES, typeof(uint));
            AddDataType(SELECTED_POINT, typeof(Brimeto.TELMELIX.Framework.Data.IGCPoint));
            // This is the only key given an explicit default, default(Boolean), which is false, so
            // the 1D-point option starts switched off.
            AddDataType(POINT1D_ENABLED, typeof(bool), default(Boolean));
        }
        #endregion
    }
}
