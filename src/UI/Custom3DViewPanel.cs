/*
 * Defines an abstract base for a 3D map view panel that presents itself to the framework as a UI
 * control, a map frame, a 3D-view map frame and a testable element, plus a mouse event argument
 * type that carries a map location. The base class keeps the application, the shape object
 * database, an initial user location, an initialization flag, a surface file name and a list of
 * map objects. Derived classes supply disposal, attachment to a host control and moving to a map
 * location. Most interface members here either store what they are given or do nothing and return
 * a fixed default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Mouse event data that also carries an NLLocation, so one argument gives both the screen
    /// point and the matching map position.
    /// </summary>
    public class MouseEventArgsWithLoc : MouseEventArgs
    {
        /// <summary>
        /// Hides the base MouseEventArgs.Location (a Point) by name, so code holding the object as
        /// plain MouseEventArgs still gets the pixel Point, not this map location.
        /// </summary>
        public NLLocation Location {
            get; private set; }
        /// <summary>
        /// Button, clicks, x, y and delta go to the base unchanged; loc is stored as given,
        /// including null.
        /// </summary>
        public MouseEventArgsWithLoc(MouseButtons button, int clicks, int x, int y, int delta, NLLocation loc) : base(button, clicks, x, y, delta)
        { Location = loc; }
    }

    public abstract class Custom3DViewPanel : IGCUIControl, IGCMapFrame, IGC3DViewMapFrame, IDisposable, ITestableElement, ITestMap
    {
        /// <summary>
        /// The constructor assigns the application and shape database and does not null-check them;
        /// derived classes read these protected fields directly.
        /// </summary>
        protected IApplication _application;
        protected IShapeObjectDB _shapeObjectDB;
        /// <summary>
        /// Set to null at construction and never assigned here, so any value comes from a derived
        /// class.
        /// </summary>
        protected NLLocation _initUserLoc;
        /// <summary>
        /// False after construction; nothing in this class sets it to true.
        /// </summary>
        protected bool _bInitialized;
        /// <summary>
        /// Stays null until SetMeasuredSurfaceTTMFileName is called.
        /// </summary>
        protected string _tempTTMFileName;
        /// <summary>
        /// Stays null until SetInitMapObjects is called; it then refers to the caller's own list,
        /// not a copy.
        /// </summary>
        protected List<View3D_MapObject> _mapObjects;

        #region constructor, destructor, fields, properties

        /// <summary>
        /// Only the first four fields are set explicitly; the file name and map object list keep
        /// their null defaults.
        /// </summary>
        public Custom3DViewPanel(IApplication application, IShapeObjectDB shapeObjectDB)
        {
            _application = application;
            _shapeObjectDB = shapeObjectDB;
            _initUserLoc = null;
            _bInitialized = false;
        }

        // Must be overrided by the Derv.
        public abstract void Dispose();
        // Must be overrided by the Derv.
        public abstract void AddToControl(Control control, List<Control> topControls,
                                          int width, int height);
        // Must be overrided by the Derv.
        public abstract void SetCurrentMapLocation(NLLocation loc);

        /// <summary>
        /// Stores the name as given; a later call replaces it, and null or empty strings are
        /// accepted.
        /// </summary>
        public void SetMeasuredSurfaceTTMFileName(string tempTTMFileName)
        {
            _tempTTMFileName = tempTTMFileName;
        }

        /// <summary>
        /// Keeps the caller's list reference, so items the caller adds or removes later are also
        /// seen through _mapObjects.
        /// </summary>
        public void SetInitMapObjects(List<View3D_MapObject> mapObjects)
        {
            _mapObjects = mapObjects;
        }

        #endregion

        #region ITestMap implementations

        /// <summary>
        /// Explicit interface member, reachable only through an ITestMap reference; it returns
        /// false for every tap type and coordinate.
        /// </summary>
        bool ITestMap.Tap(MouseTapType tapType, double x, double y, double z)
        {
            return false;
        }

        #endregion

        #region ITestableElement implementations

        /// <summary>
        /// Plain storage with no default, so both names read as null until something sets them.
        /// </summary>
        public string AutomationID {
            get; set; }
        public string AutomationName {
            get; set; }

        /// <summary>
        /// Returns null rather than an empty sequence, so a caller must check for null before
        /// enumerating.
        /// </summary>
        public IEnumerable<ITestElementReference> FindMatchingControls(string id)
        {
            return null;
        }

        /// <summary>
        /// Adds nothing to the list, so a caller's list stays as it was passed in.
        /// </summary>
        public void GetSupportedAutomationProperties(List<TestAutomationProperties> properties)
        {
        }

        #endregion

        #region IGCUIControl implementations

        public bool VisibleInLayout { get; set; }
        public int AutoWidth { get; set; }
        public int CompoundZeroWidth { get; set; }

        /// <summary>
        /// Location, Size, Bounds, Width and Height are separate auto-properties; setting one does
        /// not update the others.
        /// </summary>
        public Point Location {
            get; set; }
        
        public Size Size {
            get; set; }
        
        public Rectangle Bounds {
            get; set; }
        
        public Size MaximumSize {
            get; set; }
        
        public int Width {
            get; set; }
        
        public int Height {
            get; set; }
        
        public bool Visible {
            get; set; }
        
        public bool Enabled {
            get; set; }
        
        public bool Capture {
            get; set; }
        
        /// <summary>
        /// Always false, whatever thread reads it.
        /// </summary>
        public bool InvokeRequired
        {
            get { return false; }
        }
        
        public DockStyle Dock {
            get; set; }
        
        public IGCUIControl ParentControl
        {
            get
            {
                return null;
            }
        }
        
        public bool TabStop {
            get; set; }
        
        public int TabIndex {
            get; set; }
        
        /// <summary>
        /// Returns the point (0,0) for any input.
        /// </summary>
        public Point PointToClient(Point p)
        {
            Point p1 = new Point();
            return p1;
        }
        
        public Point PointToScreen(Point p)
        {
            Point p1 = new Point();
            return p1;
        }
        
        /// <summary>
        /// Builds a new zero-sized rectangle on each read, independent of Bounds, Size, Width or
        /// Height.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get
            {
                Rectangle rect = new Rectangle();
                return rect;
            }
        }

        public bool IsCompactView { get; set; }

        public void Invalidate(Rectangle rc)
        {
        }
        
        public void Update()
        {
        }
        
        /// <summary>
        /// Returns null and does not run the delegate; the args overload and both BeginInvoke
        /// overloads below behave the same way.
        /// </summary>
        public object Invoke(Delegate method)
        {
            return null;
        }
        
        public object Invoke(Delegate method, params object[] args)
        {
            return null;
        }
        
        public IAsyncResult BeginInvoke(Delegate method)
        {
            return null;
        }
        
        public IAsyncResult BeginInvoke(Delegate method, params object[] args)
        {
            return null;
        }
        
        public void RefreshDisplay()
        {
        }
        
        public void BringToFront()
        {
        }
        
        public void SendToBack()
        {
        }
        
        /// <summary>
        /// Reports success with no other effect.
        /// </summary>
        public bool Focus()
        {
            return true;
        }
        
        public void AddToParentControl(IGCUIControl parentControl, Control.ControlCollection controls)
        {
        }

        public void AddToParentControlBefore(IGCUIControl parentControl, Control.ControlCollection controls, IGCUIControl existingControl)
        {
        }

        public void AddToParentControlAfter(IGCUIControl parentControl, Control.ControlCollection controls, IGCUIControl existingControl)
        {
        }
        
        public void RemoveFromParentControl(IGCUIControl parentControl, Control.ControlCollection controls)
        {
        }

        public bool VisibleInLayoutButHide { get; set; }

        /// <summary>
        /// Field-like events can only be raised from inside their declaring class, and nothing here
        /// raises them, so derived classes cannot fire these six input events directly.
        /// </summary>
        public event PaintEventHandler Paint;
        
        public event MouseEventHandler MouseMove;
        
        public event MouseEventHandler MouseDown;
        
        public event MouseEventHandler MouseUp;
        
        public event KeyEventHandler KeyDown;
        
        public event KeyEventHandler KeyUp;

        public void GetDisplayedText(List<ITestDisplayedStringItem> textErrors)
        {
        }

        public IGCUIControl LabeledBy { get; set; }
        public object ApplicationData { get; set; }
        public bool HasBorder { get; set; }

        public void AddControl(IGCUIControl control)
        {
        }

        #endregion

        #region IGCMapFrame implementations

        public IGCMap Map { get; set; }
        
        /// <summary>
        /// As with the input events, derived classes cannot raise this or
        /// mousePositionUpdateHandler directly.
        /// </summary>
        public event MapChangeHandler mapChangeHandler;
        
        public event MousePositionUpdateEventHandler mousePositionUpdateHandler;

        /// <summary>
        /// These three handlers are stored as given and are not called anywhere in this class.
        /// </summary>
        public Action mapSettingHandler { get; set; }
        public Action<NLLocation> tapAndHoldActionHandler { get; set; }
        public Action<NLExtents, bool> dragActionHandler { get; set; }
        public bool IsZoomRect { get; set; }

        public void CancelAnimation()
        {
        }

        #endregion
        
        #region IGC3DViewMapFrame implementations

        public void SetConverter(IConverterContainer formatter)
        {
        }

        /// <summary>
        /// Fixed at 0.
        /// </summary>
        public int ScalebarHeight
        {
            get
            {
                return 0;
            }
        }
        
        public void Activate()
        {
        }
        
        public void Deactivate()
        {
        }
        
        public void SetTopEdge(int iTopEdge)
        {
        }
        
        public void SetBottomEdge(int iBottomEdge)
        {
        }
        
        public void SetLeftEdge(int iLeftEdge)
        {
        }
        
        public void SetRightEdge(int iRightEdge)
        {
        }

        /// <summary>
        /// Returns 0 for any pixel count, and the reverse conversion below returns 0 for any
        /// distance, so neither gives a real scale.
        /// </summary>
        public double DeviceDistanceToView(int pixels)
        {
            return 0;
        }

        public int ViewToDeviceDistance(double dDistance)
        {
            return 0;
        }
        
        public void AddDrawingOperations(IGCMapGraphicDrawOperations drawOperations)
        {
        }
        
        public void RemoveDrawingOperations(IGCMapGraphicDrawOperations drawOperations)
        {
        }
        
        public void ChangeToMap(IGCMap map)
        {
        }

        public void EnableBorderlessBackgroundBitmap(bool bEnable)
        {
        }

        public NLSmartString ViewText { get; set; }
        public NLSmartString CatchPointText { get; set; }

        /// <summary>
        /// The Set*Edge methods above store nothing, so this getter and the three after it return 0
        /// whatever edge was set.
        /// </summary>
        public int GetTopEdge
        {
            get
            {
                return 0;
            }
        }
        
        public int GetBottomEdge
        {
            get
            {
                return 0;
            }
        }
        
        public int GetLeftEdge
        {
            get
            {
                return 0;
            }
        }
        
        public int GetRightEdge
        {
            get
            {
                return 0;
            }
        }

        #endregion
    }
}
