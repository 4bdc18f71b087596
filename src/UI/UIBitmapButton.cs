
/*
 * Lists the identifiers for bitmap buttons as an enum. Only the first eleven members have explicit
 * values, and every later member takes the previous value plus one. Inserting or reordering a
 * member changes the numbers of all members after it. Related members sit next to each other, with
 * blank lines between the groups.
 */
namespace Brimeto.TELMELIX.UI
{
    public enum UIBitmapButton
    {
        /// <summary>
        /// None is 0, so it is the value of any field of this type that has not been set.
        /// </summary>
        None = 0,
        Elevation_Option = 1,
        Help = 2,
        List = 3,
        ReverseLineDirection = 4,
        Undo = 5,
        UndoAtLeftBar = 6,
        Reset = 7,
        Plus = 8,
        Minus = 9,
        /// <summary>
        /// FXL = 10 is the last explicit value, and counting carries on from here.
        /// </summary>
        FXL = 10,
        /// <summary>
        /// Rotate_Left is therefore 11 and Rotate_Right is 12. Cogo_Define_2D_Elevation at the end
        /// of this group is 30.
        /// </summary>
        Rotate_Left,
        Rotate_Right,
        Cogo_Close_Line,
        Cogo_More,
        Cogo_Create_Arc,
        Cogo_Create_Circle,
        Cogo_Create_Line,
        Cogo_Deflection_From_LineArc,
        Cogo_Delete_Points,
        Cogo_End_Points_of_LineArc,
        Cogo_Free_Point_Pick,
        Cogo_Key_in_Coordinates,
        Cogo_Line_Intersection,
        Cogo_Line_Station_and_Offset,
        Cogo_MidPoint_of_LineArc,
        Cogo_OffsetPoints,
        Cogo_Point_in_Direction,
        Cogo_Radius_Point,
        Cogo_Subdivide_LineArc,
        Cogo_Define_2D_Elevation,

        ReviewDesignFeatures_ComputeDistance,
        ReviewDesignFeatures_ComputeTotalDistance,
        ReviewDesignFeatures_ComputeAngle,
        ReviewDesignFeatures_ComputeArea,
        ReviewDesignFeatures_ComputeDownAndOut,

        ReviewEditSurface_ComputeVolume,
        ReviewEditSurface_CreateLine,
        ReviewEditSurface_CreateArc,
        ReviewEditSurface_CreateCircle,
        ReviewEditSurface_ChangeCenterPointLocation,
        ReviewEditSurface_ChangeSelectedSegment,
        ReviewEditSurface_ContourLines,
        ReviewEditSurface_3DView,

        KeyInRoad_EditRoadway,
        KeyInRoad_EditTemplate,
        KeyInRoad_RoadStationAndOffset,
        KeyInRoad_DeflectionFromRoad,

        RoadTemplate_ChangeToLeftRoadSide,
        RoadTemplate_CopyRoadRightSideToLeftSide,
        RoadTemplate_CopyRoadLeftSideToRightSide,
        RoadTemplate_CutSlope,
        RoadTemplate_FillSlope,
        RoadTemplate_InsertNode,
        RoadTemplate_DeleteNode,
        RoadTemplate_ExportTemplate,
        RoadTemplate_ImportTemplate,
        RoadTemplate_HoriOffset,
        RoadTemplate_VertOffset,
        RoadTemplate_DeleteTemplate,

        Roadway_Feature_Stake_Loc,
        Roadway_Feature_Stake_Offset,
        Roadway_Feature_Stake_UpTemplate,
        /// <summary>
        /// Each Disabled member comes right after its enabled form, so it is one higher: UpTemplate
        /// is 62 and UpTemplateDisabled is 63.
        /// </summary>
        Roadway_Feature_Stake_UpTemplateDisabled,
        Roadway_Feature_Stake_DownTemplate,
        Roadway_Feature_Stake_DownTemplateDisabled,
        Roadway_Feature_Stake_Line1,
        Roadway_Feature_Stake_Line2,
        Roadway_Feature_Stake_LineOffset,

        Create_New_Object,
        Measure_Stop,
        Measure_Record,
        Ts_Aim,
        MiniTsMeasure,
        MiniStakeout,
        Settings,
        SettingsAtTopBar,
        Ts_DR_MinMax,

        GenericMeasure,
        QuickRelease,
        Ts_Scan_Reset,
        /// <summary>
        /// SelectStartPointOfFirstLine (81) belongs with the five members below it, even though it
        /// sits in this group.
        /// </summary>
        SelectStartPointOfFirstLine,

        SelectEndPointOfFirstLine,
        SelectStartPointOfSecondLine,
        SelectEndPointOfSecondLine,
        SelectFirstLineSegment,
        SelectSecondLineSegment,

        /// <summary>
        /// The _Selected members keep the same order as their plain counterparts, so each is
        /// exactly six higher: 81 becomes 87 and SelectSecondLineSegment goes from 86 to 92.
        /// </summary>
        SelectStartPointOfFirstLine_Selected,
        SelectEndPointOfFirstLine_Selected,
        SelectStartPointOfSecondLine_Selected,
        SelectEndPointOfSecondLine_Selected,
        SelectFirstLineSegment_Selected,
        SelectSecondLineSegment_Selected,

        ChangeTie,
        AddPoint,
        Delete_All,
        MeasurePoint,
        CheckPoint,
        EditPoint,
        DeletePoint,
        SelectFromMap,

        StakeoutPlane,
        NewLine,

        Check_Pass,
        Check_Fail,

        ReMeasureTraverse,
        SelectFirstPoint,
        SelectSecondPoint,
        SelectThirdPoint,

        SearchPoint,
        LineSettings,
        /// <summary>
        /// RoadSettings is 111, the highest value, and adding members after it leaves every earlier
        /// value unchanged.
        /// </summary>
        RoadSettings,

    }
}
