/*
 * Supplies the application's display texts as NLSmartString values built from English literals,
 * plus two persisted section names as constants. Each property getter calls
 * NLSmartString.FromFixedText on every read and keeps nothing. Each Format method passes its
 * arguments along with a template whose {0} and {1} markers set where they go. No state is shared
 * beyond the ResourceManager property, which none of these members reads.
 */
using System.Resources;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Resources
{
    /// <summary>
    /// The application's display texts (short plain English) and the two section names (Tag_*) that are
    /// persisted, which are fixed culture-invariant strings.
    /// </summary>
    public static class SCS900Strings
    {
        /// <summary>
        /// The resource manager handed to NLResourceSmartString. No compiled resources exist; the texts below are fixed.
        /// </summary>
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(SCS900Strings));

        /// <summary>Section names (persisted).</summary>
        public const string Tag_WO = "Tag_WO";
        /// <summary>
        /// Like Tag_WO, this is a const whose value is copied into each caller at build time, so
        /// changing the value needs every caller rebuilt and stops it matching sections stored
        /// under the old name.
        /// </summary>
        public const string Tag_Workflow_MeasurementSetting = "Tag_Workflow_MeasurementSetting";

        /// <summary>
        /// Properties are kept in ordinal name order, with upper-case before lower-case, so a new
        /// member goes where string.CompareOrdinal places it. Btn_No and Value_No, like Btn_Yes and
        /// Value_Yes, give the same text but are separate members, so one can be reworded without
        /// touching the other.
        /// </summary>
        public static NLSmartString Btn_Accept { get { return NLSmartString.FromFixedText("Accept"); } }
        public static NLSmartString Btn_Back { get { return NLSmartString.FromFixedText("Back"); } }
        public static NLSmartString Btn_Cancel { get { return NLSmartString.FromFixedText("Cancel"); } }
        public static NLSmartString Btn_Finish { get { return NLSmartString.FromFixedText("Finish"); } }
        public static NLSmartString Btn_Next { get { return NLSmartString.FromFixedText("Next"); } }
        public static NLSmartString Btn_No { get { return NLSmartString.FromFixedText("No"); } }
        public static NLSmartString Btn_OK { get { return NLSmartString.FromFixedText("OK"); } }
        public static NLSmartString Btn_Yes { get { return NLSmartString.FromFixedText("Yes"); } }
        /// <summary>
        /// Color names run from Color_Aquamarine to Color_Yellow. Where the name joins two words,
        /// the text splits them: Color_DarkGray gives "Dark Gray" and Color_LightGray gives "Light
        /// Gray".
        /// </summary>
        public static NLSmartString Color_Aquamarine { get { return NLSmartString.FromFixedText("Aquamarine"); } }
        public static NLSmartString Color_Black { get { return NLSmartString.FromFixedText("Black"); } }
        public static NLSmartString Color_Blue { get { return NLSmartString.FromFixedText("Blue"); } }
        public static NLSmartString Color_Brown { get { return NLSmartString.FromFixedText("Brown"); } }
        public static NLSmartString Color_Cyan { get { return NLSmartString.FromFixedText("Cyan"); } }
        public static NLSmartString Color_DarkGray { get { return NLSmartString.FromFixedText("Dark Gray"); } }
        public static NLSmartString Color_Gray { get { return NLSmartString.FromFixedText("Gray"); } }
        public static NLSmartString Color_Green { get { return NLSmartString.FromFixedText("Green"); } }
        public static NLSmartString Color_LightGray { get { return NLSmartString.FromFixedText("Light Gray"); } }
        public static NLSmartString Color_Lime { get { return NLSmartString.FromFixedText("Lime"); } }
        public static NLSmartString Color_Magenta { get { return NLSmartString.FromFixedText("Magenta"); } }
        public static NLSmartString Color_Orange { get { return NLSmartString.FromFixedText("Orange"); } }
        public static NLSmartString Color_Purple { get { return NLSmartString.FromFixedText("Purple"); } }
        public static NLSmartString Color_Red { get { return NLSmartString.FromFixedText("Red"); } }
        public static NLSmartString Color_White { get { return NLSmartString.FromFixedText("White"); } }
        public static NLSmartString Color_Yellow { get { return NLSmartString.FromFixedText("Yellow"); } }
        /// <summary>
        /// This is the only Err_ text with no argument; the range errors that take values are the
        /// Format methods at the end of the class.
        /// </summary>
        public static NLSmartString Err_WorkflowNotLicensed { get { return NLSmartString.FromFixedText("This workflow is not licensed."); } }
        /// <summary>
        /// The text shown for Item_All_FXL is only "All", with nothing of the rest of the member
        /// name.
        /// </summary>
        public static NLSmartString Item_All_FXL { get { return NLSmartString.FromFixedText("All"); } }
        public static NLSmartString Item_CameraPropertyAuto { get { return NLSmartString.FromFixedText("Auto"); } }
        public static NLSmartString Item_CameraWbCloudy { get { return NLSmartString.FromFixedText("Cloudy"); } }
        public static NLSmartString Item_CameraWbDaylight { get { return NLSmartString.FromFixedText("Daylight"); } }
        /// <summary>
        /// Member names and texts need not match letter for letter: callers refer to the name,
        /// while the user sees the text.
        /// </summary>
        public static NLSmartString Item_CameraWbFlourescent { get { return NLSmartString.FromFixedText("Fluorescent"); } }
        public static NLSmartString Item_CameraWbIncandescent { get { return NLSmartString.FromFixedText("Incandescent"); } }
        public static NLSmartString Item_EnterAnElevation { get { return NLSmartString.FromFixedText("Enter an elevation"); } }
        /// <summary>
        /// The two line entries differ only in their trailing digit, 1 or 2, in both the name and
        /// the text.
        /// </summary>
        public static NLSmartString Item_ExtractFromLine1 { get { return NLSmartString.FromFixedText("Extract from line 1"); } }
        public static NLSmartString Item_ExtractFromLine2 { get { return NLSmartString.FromFixedText("Extract from line 2"); } }
        public static NLSmartString Item_ExtractFromPoint { get { return NLSmartString.FromFixedText("Extract from point"); } }
        public static NLSmartString Item_ExtractFromSurface { get { return NLSmartString.FromFixedText("Extract from surface"); } }
        /// <summary>
        /// Item_PDOPValue shows the bare letters "PDOP"; the Value part of the name does not appear
        /// in the text.
        /// </summary>
        public static NLSmartString Item_PDOPValue { get { return NLSmartString.FromFixedText("PDOP"); } }
        public static NLSmartString Item_PointType_Feature { get { return NLSmartString.FromFixedText("Feature"); } }
        public static NLSmartString Item_PointType_Surface { get { return NLSmartString.FromFixedText("Surface"); } }
        /// <summary>
        /// There are five rotation texts, one per Item_RotationType_ member, from DownStation to
        /// UpStation.
        /// </summary>
        public static NLSmartString Item_RotationType_DownStation { get { return NLSmartString.FromFixedText("Down station"); } }
        public static NLSmartString Item_RotationType_FollowAlign { get { return NLSmartString.FromFixedText("Follow alignment"); } }
        public static NLSmartString Item_RotationType_Static { get { return NLSmartString.FromFixedText("Static"); } }
        public static NLSmartString Item_RotationType_TravelDirection { get { return NLSmartString.FromFixedText("Travel direction"); } }
        public static NLSmartString Item_RotationType_UpStation { get { return NLSmartString.FromFixedText("Up station"); } }
        public static NLSmartString Item_SCS900Default { get { return NLSmartString.FromFixedText("Default"); } }
        public static NLSmartString Item_WGSHt { get { return NLSmartString.FromFixedText("WGS84 height"); } }
        public static NLSmartString Lbl_AntennaTargetHeight { get { return NLSmartString.FromFixedText("Antenna/target height"); } }
        public static NLSmartString Lbl_ApproachOrientation { get { return NLSmartString.FromFixedText("Approach orientation"); } }
        /// <summary>
        /// Lbl_Date and Lbl_Time are only labels; these texts carry no date or time format.
        /// </summary>
        public static NLSmartString Lbl_Date { get { return NLSmartString.FromFixedText("Date"); } }
        public static NLSmartString Lbl_Easting { get { return NLSmartString.FromFixedText("Easting"); } }
        public static NLSmartString Lbl_Elevation { get { return NLSmartString.FromFixedText("Elevation"); } }
        /// <summary>
        /// Lbl_HA, Lbl_SD and Lbl_VA show just their short names. They share only those letters
        /// with DataCollectionConstants.SHOT_HA, SHOT_SD and SHOT_VA; the keys and the labels are
        /// separate strings.
        /// </summary>
        public static NLSmartString Lbl_HA { get { return NLSmartString.FromFixedText("HA"); } }
        public static NLSmartString Lbl_Hide { get { return NLSmartString.FromFixedText("Hide"); } }
        public static NLSmartString Lbl_Latitude { get { return NLSmartString.FromFixedText("Latitude"); } }
        public static NLSmartString Lbl_Longitude { get { return NLSmartString.FromFixedText("Longitude"); } }
        /// <summary>
        /// The slash in "North/instrument orientation", as in "Antenna/target height", is part of
        /// the shown text.
        /// </summary>
        public static NLSmartString Lbl_NorthInstrumentOrientation { get { return NLSmartString.FromFixedText("North/instrument orientation"); } }
        public static NLSmartString Lbl_Northing { get { return NLSmartString.FromFixedText("Northing"); } }
        public static NLSmartString Lbl_PointCode { get { return NLSmartString.FromFixedText("Point code"); } }
        public static NLSmartString Lbl_PointName { get { return NLSmartString.FromFixedText("Point name"); } }
        public static NLSmartString Lbl_PointType { get { return NLSmartString.FromFixedText("Point type"); } }
        public static NLSmartString Lbl_SD { get { return NLSmartString.FromFixedText("SD"); } }
        public static NLSmartString Lbl_Time { get { return NLSmartString.FromFixedText("Time"); } }
        public static NLSmartString Lbl_VA { get { return NLSmartString.FromFixedText("VA"); } }
        public static NLSmartString Menu_Measuring_ExistingLine { get { return NLSmartString.FromFixedText("Measure existing line"); } }
        public static NLSmartString Menu_Measuring_NewLine { get { return NLSmartString.FromFixedText("Measure new line"); } }
        public static NLSmartString Name_AnonymousDxfLine { get { return NLSmartString.FromFixedText("Unnamed line"); } }
        /// <summary>
        /// The Stake entries of the Report_ texts come in catch and slope pairs, each from a line
        /// and from a point, four members in all.
        /// </summary>
        public static NLSmartString Report_MeasureFXLPoint { get { return NLSmartString.FromFixedText("Measure FXL point"); } }
        public static NLSmartString Report_MeasureLine { get { return NLSmartString.FromFixedText("Measure line"); } }
        public static NLSmartString Report_MeasurePoint { get { return NLSmartString.FromFixedText("Measure point"); } }
        public static NLSmartString Report_SelectPoint { get { return NLSmartString.FromFixedText("Select point"); } }
        public static NLSmartString Report_SelectReferenceLine { get { return NLSmartString.FromFixedText("Select reference line"); } }
        public static NLSmartString Report_SelectRoadJob { get { return NLSmartString.FromFixedText("Select road"); } }
        public static NLSmartString Report_StakeCatchFromLine { get { return NLSmartString.FromFixedText("Stake catch from line"); } }
        public static NLSmartString Report_StakeCatchFromPoint { get { return NLSmartString.FromFixedText("Stake catch from point"); } }
        public static NLSmartString Report_StakeSlopeFromLine { get { return NLSmartString.FromFixedText("Stake slope from line"); } }
        public static NLSmartString Report_StakeSlopeFromPoint { get { return NLSmartString.FromFixedText("Stake slope from point"); } }
        /// <summary>
        /// Task_MeasureControlPt is a fixed text, whereas Task_SelectXFormat below builds its text
        /// from a label.
        /// </summary>
        public static NLSmartString Task_MeasureControlPt { get { return NLSmartString.FromFixedText("Measure control point"); } }
        public static NLSmartString Title_SelectCheckObj { get { return NLSmartString.FromFixedText("Select check object"); } }
        /// <summary>
        /// There are three stakeout titles, for line, point and surface, and each is a separate
        /// member.
        /// </summary>
        public static NLSmartString Title_StakeoutLine { get { return NLSmartString.FromFixedText("Stake out line"); } }
        public static NLSmartString Title_StakeoutPoint { get { return NLSmartString.FromFixedText("Stake out point"); } }
        public static NLSmartString Title_StakeoutSurface { get { return NLSmartString.FromFixedText("Stake out surface"); } }
        /// <summary>
        /// Unit_Celcius_Abbr and Unit_Fahrenheit_Abbr contain the non-ASCII degree sign, so the
        /// file must be kept in an encoding that preserves it; otherwise the literal, and with it
        /// the shown unit, changes.
        /// </summary>
        public static NLSmartString Unit_Celcius_Abbr { get { return NLSmartString.FromFixedText("°C"); } }
        public static NLSmartString Unit_Centimeters_Abbr { get { return NLSmartString.FromFixedText("cm"); } }
        public static NLSmartString Unit_Cubic_Yard { get { return NLSmartString.FromFixedText("cu yd"); } }
        /// <summary>
        /// The compass abbreviations are four single letters and four two-letter pairs: E, N, S, W
        /// and NE, NW, SE, SW.
        /// </summary>
        public static NLSmartString Unit_East_Abbr { get { return NLSmartString.FromFixedText("E"); } }
        public static NLSmartString Unit_Fahrenheit_Abbr { get { return NLSmartString.FromFixedText("°F"); } }
        /// <summary>
        /// Unit_Feet_SmallAbbrev is a single apostrophe, which needs no escape inside a
        /// double-quoted C# literal.
        /// </summary>
        public static NLSmartString Unit_Feet_SmallAbbrev { get { return NLSmartString.FromFixedText("'"); } }
        public static NLSmartString Unit_Ft { get { return NLSmartString.FromFixedText("ft"); } }
        public static NLSmartString Unit_Gons_Abbr { get { return NLSmartString.FromFixedText("gon"); } }
        /// <summary>
        /// The pressure units are hPa, inHg, mbar, mmHg and psi, and each keeps its case as
        /// written, as in "hPa" with a lower-case h.
        /// </summary>
        public static NLSmartString Unit_HPa { get { return NLSmartString.FromFixedText("hPa"); } }
        /// <summary>
        /// Unit_Hr_Abbr, Unit_Min_Abbr and Unit_Sec_Abbr give the time units "h", "min" and "s".
        /// </summary>
        public static NLSmartString Unit_Hr_Abbr { get { return NLSmartString.FromFixedText("h"); } }
        public static NLSmartString Unit_InHg { get { return NLSmartString.FromFixedText("inHg"); } }
        /// <summary>
        /// The escape \" makes this literal a single double-quote character, the short inch mark,
        /// as opposed to the two-letter "in" of Unit_Inches_Abbr.
        /// </summary>
        public static NLSmartString Unit_Inch_ShortAbbr { get { return NLSmartString.FromFixedText("\""); } }
        public static NLSmartString Unit_Inches_Abbr { get { return NLSmartString.FromFixedText("in"); } }
        public static NLSmartString Unit_Min_Abbr { get { return NLSmartString.FromFixedText("min"); } }
        public static NLSmartString Unit_North_Abbr { get { return NLSmartString.FromFixedText("N"); } }
        public static NLSmartString Unit_Northeast_Abbr { get { return NLSmartString.FromFixedText("NE"); } }
        public static NLSmartString Unit_Northwest_Abbr { get { return NLSmartString.FromFixedText("NW"); } }
        public static NLSmartString Unit_Sec_Abbr { get { return NLSmartString.FromFixedText("s"); } }
        public static NLSmartString Unit_South_Abbr { get { return NLSmartString.FromFixedText("S"); } }
        public static NLSmartString Unit_Southeast_Abbr { get { return NLSmartString.FromFixedText("SE"); } }
        public static NLSmartString Unit_Southwest_Abbr { get { return NLSmartString.FromFixedText("SW"); } }
        public static NLSmartString Unit_West_Abbr { get { return NLSmartString.FromFixedText("W"); } }
        /// <summary>
        /// Unit_km, Unit_m and the other lower-case names come after Unit_West because in ordinal
        /// order lower-case letters sort after upper-case ones.
        /// </summary>
        public static NLSmartString Unit_km { get { return NLSmartString.FromFixedText("km"); } }
        public static NLSmartString Unit_m { get { return NLSmartString.FromFixedText("m"); } }
        public static NLSmartString Unit_mbar { get { return NLSmartString.FromFixedText("mbar"); } }
        public static NLSmartString Unit_mm { get { return NLSmartString.FromFixedText("mm"); } }
        public static NLSmartString Unit_mmHg { get { return NLSmartString.FromFixedText("mmHg"); } }
        public static NLSmartString Unit_psi { get { return NLSmartString.FromFixedText("psi"); } }
        public static NLSmartString Unit_usft { get { return NLSmartString.FromFixedText("sft"); } }
        public static NLSmartString Unit_yds { get { return NLSmartString.FromFixedText("yd"); } }
        public static NLSmartString Value_FilesVersion { get { return NLSmartString.FromFixedText("File version"); } }
        /// <summary>
        /// Value_N_A shows "N/A": the underscore between N and A in the name becomes a slash in the
        /// text.
        /// </summary>
        public static NLSmartString Value_N_A { get { return NLSmartString.FromFixedText("N/A"); } }
        public static NLSmartString Value_No { get { return NLSmartString.FromFixedText("No"); } }
        public static NLSmartString Value_Perpendicular { get { return NLSmartString.FromFixedText("Perpendicular"); } }
        /// <summary>
        /// There are eleven Value_Solution_ texts. Value_Solution_Unknown gives "Unknown", a
        /// separate text from the "No solution" of Value_Solution_None.
        /// </summary>
        public static NLSmartString Value_Solution_Auto { get { return NLSmartString.FromFixedText("Autonomous"); } }
        public static NLSmartString Value_Solution_Fixed { get { return NLSmartString.FromFixedText("RTK fixed"); } }
        public static NLSmartString Value_Solution_Float { get { return NLSmartString.FromFixedText("RTK float"); } }
        public static NLSmartString Value_Solution_None { get { return NLSmartString.FromFixedText("No solution"); } }
        public static NLSmartString Value_Solution_OmniSTAR_VBS { get { return NLSmartString.FromFixedText("VBS"); } }
        public static NLSmartString Value_Solution_OmniStarHP_XP { get { return NLSmartString.FromFixedText("HP/XP"); } }
        public static NLSmartString Value_Solution_OutRTKRange { get { return NLSmartString.FromFixedText("Out of RTK range"); } }
        public static NLSmartString Value_Solution_RTCM_DGPS { get { return NLSmartString.FromFixedText("DGPS"); } }
        public static NLSmartString Value_Solution_RTKLocation { get { return NLSmartString.FromFixedText("RTK location"); } }
        public static NLSmartString Value_Solution_SBAS { get { return NLSmartString.FromFixedText("SBAS"); } }
        public static NLSmartString Value_Solution_Unknown { get { return NLSmartString.FromFixedText("Unknown"); } }
        /// <summary>
        /// There are five Value_StakeLineElevMethod_ texts, one per member from Ignore to UserElev.
        /// </summary>
        public static NLSmartString Value_StakeLineElevMethod_Ignore { get { return NLSmartString.FromFixedText("Ignore elevation"); } }
        public static NLSmartString Value_StakeLineElevMethod_Line3d { get { return NLSmartString.FromFixedText("3D line"); } }
        public static NLSmartString Value_StakeLineElevMethod_LineDsgn { get { return NLSmartString.FromFixedText("Line on design"); } }
        public static NLSmartString Value_StakeLineElevMethod_OffsetDsg { get { return NLSmartString.FromFixedText("Offset on design"); } }
        public static NLSmartString Value_StakeLineElevMethod_UserElev { get { return NLSmartString.FromFixedText("User elevation"); } }
        public static NLSmartString Value_Vertical { get { return NLSmartString.FromFixedText("Vertical"); } }
        public static NLSmartString Value_Yes { get { return NLSmartString.FromFixedText("Yes"); } }
        /// <summary>
        /// Both Wait_ texts end in three full stops rather than a single ellipsis character, so
        /// each stays plain ASCII.
        /// </summary>
        public static NLSmartString Wait_Loading { get { return NLSmartString.FromFixedText("Loading..."); } }
        public static NLSmartString Wait_PleaseWait { get { return NLSmartString.FromFixedText("Please wait..."); } }
        /// <summary>
        /// Workflow_SelectObjectFromDB is the last fixed text; every member after it takes
        /// arguments.
        /// </summary>
        public static NLSmartString Workflow_SelectObjectFromDB { get { return NLSmartString.FromFixedText("Select object from database"); } }

        /// <summary>
        /// The column number arrives already as an NLSmartString, so the caller formats it. The
        /// template puts it at {0}, so 3 gives "Column 3" once FromFixedText fills the marker.
        /// </summary>
        public static NLSmartString Col_DefaultColNameFormat(NLSmartString number)
        {
            return NLSmartString.FromFixedText("Column {0}", number);
        }
        /// <summary>
        /// The three range errors differ in wording. This one says "more than",
        /// Err_ValueOutsideMinRangeFormat says "at least", and Err_ValueOutsideMinMaxRangeFormat
        /// says "between" with two bounds. Choose by whether the bound itself is allowed.
        /// </summary>
        public static NLSmartString Err_ValueMustMoreThanMinRangeFormat(NLSmartString min)
        {
            return NLSmartString.FromFixedText("The value must be more than {0}", min);
        }
        /// <summary>
        /// min goes to {0} and max to {1}, so arguments 0 and 10 in that order read "between 0 and
        /// 10"; swapping them swaps the shown bounds.
        /// </summary>
        public static NLSmartString Err_ValueOutsideMinMaxRangeFormat(NLSmartString min, NLSmartString max)
        {
            return NLSmartString.FromFixedText("The value must be between {0} and {1}", min, max);
        }
        public static NLSmartString Err_ValueOutsideMinRangeFormat(NLSmartString min)
        {
            return NLSmartString.FromFixedText("The value must be at least {0}", min);
        }
        /// <summary>
        /// The name goes at {0} and the elevation at {1} in parentheses, so "P1" and "12.5" read
        /// "P1 (elevation 12.5)".
        /// </summary>
        public static NLSmartString Lbl_PointWithElevationFormat(NLSmartString name, NLSmartString elevation)
        {
            return NLSmartString.FromFixedText("{0} (elevation {1})", name, elevation);
        }
        /// <summary>
        /// The label is wrapped in "Select {0}". Given the text of Lbl_PointName, it reads "Select
        /// Point name" and keeps the label's capitals.
        /// </summary>
        public static NLSmartString Task_SelectXFormat(NLSmartString label)
        {
            return NLSmartString.FromFixedText("Select {0}", label);
        }
        /// <summary>
        /// The label goes at {0} and the value at {1}, with a colon and a space between them, as in
        /// "Easting: 100.000".
        /// </summary>
        public static NLSmartString ValueLabelWithValueFormat(NLSmartString label, NLSmartString value)
        {
            return NLSmartString.FromFixedText("{0}: {1}", label, value);
        }
        /// <summary>
        /// The width goes at {0} and the height at {1}, separated by " x ", so 640 and 480 read
        /// "640 x 480".
        /// </summary>
        public static NLSmartString Value_CameraResolutionFormat(NLSmartString width, NLSmartString height)
        {
            return NLSmartString.FromFixedText("{0} x {1}", width, height);
        }
    }
}
