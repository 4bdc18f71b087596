/*
 * Keeps the settings for an object-selection workflow step as typed entries in the base class's
 * keyed data store. The constructor registers each key with its expected type, then seeds the
 * values: the filter set to every bit, the three flags false, and the last tab and method at
 * uint.MaxValue. The typed properties cast what GetData returns for their key, so they rely on
 * that seeding having stored a value of the matching type.
 */
using System.Collections.Generic;

using Brimeto.Notelib;

using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  public class SelectObjectsWorkflowArgs : BaseWorkflowArgs
  {
    public bool AllowPointMeasuring
    {
      // Unboxing to bool needs a boxed bool stored under this key; a value of any other type makes
      // the cast throw.
      get { return (bool)GetData(ALLOW_POINT_MEASURING); }
      set { SetData(ALLOW_POINT_MEASURING, value); }
    }

    public bool NeedToCheckFor3DPoints
    {
      get { return (bool)GetData(CHECK_FOR_3D); }
      set { SetData(CHECK_FOR_3D, value); }
    }

    public bool ShowNewButton
    {
      get { return (bool)GetData(SHOW_NEW_BUTTON); }
      set { SetData(SHOW_NEW_BUTTON, value); }
    }

    public SelectionFilters SelectionFilter
    {
      get { return (SelectionFilters)GetData(SELECTION_FILTER); }
      set { SetData(SELECTION_FILTER, value); }
    }
    public SelectObjectsWorkflowArgs()
    {
      // The static parameters are shared by every instance, so these calls register the same
      // objects each time.
      AddParam(LastObjectType);
      AddParam(LastObjectMethod);
      AddParam(IncludeArcsCircles);

      AddDataType(INSTRUMENT_LOC,   typeof(NLLocation));
      AddDataType(OBJECT,           typeof(object));
      AddDataType(SELECTED_OBJECTS, typeof(List<object>));
      AddDataType(LAST_TAB,         typeof(uint));
      AddDataType(LAST_METHOD,      typeof(uint));
      AddDataType(ALLOW_POINT_MEASURING, typeof(bool));
      AddDataType(POINT_TAB_LABEL, typeof(NLSmartString));
      AddDataType(LINE_TAB_LABEL, typeof(NLSmartString));
      AddDataType(CHECK_FOR_3D, typeof(bool));
      AddDataType(SHOW_NEW_BUTTON, typeof(bool));

      AddDataType(SELECTION_FILTER, typeof(SelectionFilters));
      SelectionFilter = SelectionFilters.All;

      AllowPointMeasuring = false;
      NeedToCheckFor3DPoints = false;
      ShowNewButton = false;

      // Passed as uint so the stored value matches the uint type registered for both keys.
      SetData(LAST_TAB, uint.MaxValue);
      SetData(LAST_METHOD, uint.MaxValue);
    }

    public const string OBJECT = "PointObject";
    /// <summary>
    /// Members take 0 to 3 in order, and the LastObjectType default stores 0, for point.
    /// </summary>
    public enum ObjectTypes
    {
      point = 0,
      line,
      road,
      surface
    }

    public const string SELECTED_OBJECTS   = "SelectedObjects";
    public const string SelectPointTypes = "SelectPointTypes";
    public const string SelectLineTypes  = "SelectLineTypes";
    public const string LAST_TAB           = "Last_Tab";
    public const string LAST_METHOD        = "Last_Method";
    public const string INSTRUMENT_LOC     = "InstrumentLocation";
    public const string POINT_TAB_LABEL = "PointTabLabel";
    public const string LINE_TAB_LABEL = "LineTabLabel";

    const string ALLOW_POINT_MEASURING     = "AllowPointMeasuring";
    const string CHECK_FOR_3D = "CheckFor3D";
    const string SHOW_NEW_BUTTON           = "ShowNewButton";
    const string LastObjectType_KEY        = "LastObjectType";
    const string LastObjectMethod_KEY      = "LastObjectMethod";
    const string IncludeArcsCircles_KEY    = "IncludeArcsCircles";

    const string SELECTION_FILTER = "SelectionFilter";
    /// <summary>
    /// Values combine with bitwise OR: Lines is 0x2 | 0x4, Polylines plus Roads, and All sets all
    /// 32 bits, unnamed ones included.
    /// </summary>
    [System.FlagsAttribute]
    public enum SelectionFilters : uint
    {
      Points     = 0x00000001,
      Polylines  = 0x00000002,
      Roads      = 0x00000004,
      Surfaces   = 0x00000008,
      Check      = 0x00000010,
      UtilityRun = 0x00000020,
      Lines      = 0x00000006,
      All        = 0xffffffff
    }

    public static IntParam LastObjectType    = new IntParam(LastObjectType_KEY, null, (int)ObjectTypes.point);
    public static IntParam LastObjectMethod  = new IntParam(LastObjectMethod_KEY, null, 13);
    public static BoolParam IncludeArcsCircles     = new BoolParam(IncludeArcsCircles_KEY, null, true);
    
  }
}
