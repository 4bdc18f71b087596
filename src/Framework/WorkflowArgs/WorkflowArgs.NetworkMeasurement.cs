using System;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Args for Network Measurement
    /// </summary>
    public class NetworkMeasurementArgs : TsSetupArgs
    {
        /// <summary>
        /// Argument Constant
        /// </summary>
        public const String TASK_LOGGER = "TaskLogger";

        /// <summary>
        /// Create Status Items Delegate for network measurements.  This provies
        /// the <see cref="IStatusManager"/> with the list of items that the view
        /// should display to the user.
        /// </summary>
        public const String CREATE_STATUS_ITEMS_DELEGATE = "StatusItems";

        /// <summary>
        /// Points Table
        /// </summary>
        public const String SetupPointsTable = "SetupPointsTable";

        /// <summary>
        /// Last Target Info
        /// </summary>
        public const String LastTargetInfo = "LastTargetInfo";

        /// <summary>
        /// Selected Setup Point
        /// </summary>
        public const String SelectedTSSetupPoint = "SelectedTSSetupPoint";

        /// <summary>
        /// Selected Setup Point row number
        /// </summary>
        public const String SelectedTSSetupPointRowNum = "SelectedTSSetupPointRowNum";

        /// <summary>
        /// checkpoint report
        /// </summary>
        public const String CheckPointReport = "CheckPointReport";

        /// <summary>
        /// Argument Constant
        /// </summary>
        public const String NetworkMeasurementDataModel = "NetworkMeasurementDataModel";

        /// <summary>
        /// default constructor
        /// </summary>
        public NetworkMeasurementArgs()
        {
            AddDataType(TASK_LOGGER, typeof(IGCTaskLogger));
            AddDataType(CREATE_STATUS_ITEMS_DELEGATE, typeof(CreateStatusItemsDelegate));

            AddInternalDataType(SetupPointsTable, typeof(DynamicGridDataTable));
            AddInternalDataType(LastTargetInfo, typeof(ITSSetupPoint));
            AddInternalDataType(SelectedTSSetupPoint, typeof(object));
            AddInternalDataType(NetworkMeasurementDataModel, typeof(object));
            AddInternalDataType(SelectedTSSetupPointRowNum, typeof(int));
            AddInternalDataType(CheckPointReport, typeof(Brimeto.TELMELIX.Framework.Data.Report));
        }

    }
}
