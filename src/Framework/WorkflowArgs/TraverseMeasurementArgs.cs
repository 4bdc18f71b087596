/*
 * Defines the key names for a traverse measurement workflow and, in the constructor, pairs each
 * key with a type. The keys fall into three groups: those added with AddDataType, five adjustment
 * settings added with AddParam, and those added with AddInternalDataType. The same string
 * constants are used to register entries and to refer to them, so changing a constant's text
 * changes the key itself.
 */
using System;

using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Workflow arguments used when starting a traverse adjustment
	/// </summary>
	public class TraverseMeasurementArgs : TsSetupArgs
	{
		public const String TASK_LOGGER = "TaskLogger";
		public const String CREATE_STATUS_ITEMS_DELEGATE = "StatusItems";

		public const String WORK_ORDER_OUTPUT_PATH = "WorkOrderOutputPath";
		public const String RAWDATA_FILE_NAME = "RawDataFileName";

		public const String TraversePointTable = "TraversePointTable";
		public const String LastTargetInfo = "LastTargetInfo";
		public const String SelectedTSSetupPoint = "SelectedTSSetupPoint";
		public const String TraverseMeasurementDataModel = "TraverseMeasurementDataModel";
		public const String TraverseMeasurementDataManager = "TraverseMeasurementDataManager";
		public const String CurrentTraverseReferencePointSet = "CurrentTraverseReferencePointSet";
		public const String RemeasureTraversePointSet = "RemeasureTraversePointSet";
		public const String RemeasurePreviousTraversePointSet = "RemeasurePreviousTraversePointSet";

		public TraverseMeasurementArgs()
		{
			AddDataType(TASK_LOGGER, typeof(IGCTaskLogger));
			AddDataType(CREATE_STATUS_ITEMS_DELEGATE, typeof(CreateStatusItemsDelegate));
			AddDataType(WORK_ORDER_OUTPUT_PATH, typeof(String));
			AddDataType(RAWDATA_FILE_NAME, typeof(String));

			// These five keys come from TraverseAdjustmentSettingsArgs rather than being declared
			// here, so this class uses the same key names for the adjustment settings as that
			// class does.
			AddParam(TraverseAdjustmentSettingsArgs.AdjustmentMethod);
			AddParam(TraverseAdjustmentSettingsArgs.AngularDistribution);
			AddParam(TraverseAdjustmentSettingsArgs.ElevationDistribution);
			AddParam(TraverseAdjustmentSettingsArgs.HorizontalPrecision);
			AddParam(TraverseAdjustmentSettingsArgs.VerticalPrecision);

			// The selected setup point, last target info, data model and data manager are
			// registered only as object, not as a more specific type.
			AddInternalDataType(SelectedTSSetupPoint, typeof(object));
			AddInternalDataType(TraversePointTable, typeof(DynamicGridDataTable));
			AddInternalDataType(LastTargetInfo, typeof(object));
			// This key comes from StringConstants rather than this class and is paired with
			// ITSSetupPoint.
			AddInternalDataType(StringConstants.AVAILABLE_COORDINATE_SYSTEM, typeof(ITSSetupPoint));
			AddInternalDataType(TraverseMeasurementDataModel, typeof(object));
			AddInternalDataType(TraverseMeasurementDataManager, typeof(object));
			// The current reference set and the remeasure set share the ITSTraversePointSet type
			// but are kept apart by their keys.
			AddInternalDataType(CurrentTraverseReferencePointSet, typeof(ITSTraversePointSet));
			AddInternalDataType(RemeasureTraversePointSet, typeof(ITSTraversePointSet));
		}
	}
}
