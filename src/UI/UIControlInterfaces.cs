using System.Drawing;

namespace Brimeto.TELMELIX.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Data;
    using Brimeto.TELMELIX.Framework.Map;
    using Brimeto.TELMELIX.Framework.Position;
    using Brimeto.TELMELIX.Framework.Workflow;
    using Brimeto.TELMELIX.Testing.API;

    public interface IGCSatelliteViewControl : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>
        /// The satellite view redraws from this data; call it each time new satellite output
        /// arrives.
        /// </summary>
        void SetSvOutputData(gpsSvOutputData svOutputData);

        /// <summary>
        /// Satellites below this elevation are treated as masked in the view.
        /// </summary>
        void SetElevationMask(int iElevationMask);
    }

    public interface IGCScrollButton : IGCUIControl, IDisposable, ITestableElement
    {
        bool Pushed { get; set; }

        //GCScrollButton.AngleButtonDirections
        AngleButtonDirections Direction { get; set; }

        //GCScrollButton.AngleButtonShapes
        AngleButtonShapes Shape { get; set; }

        Color ButtonColor { get; set; }

        bool HasRoundBorder { get; set; }

        event EventHandler Click;
    }

    public interface IGCSelectFileControl : IGCUIControl, IDisposable, ITestableElement
    {
        bool ShowCheckBox { get; set; }

        NLSmartString CheckBoxText { get; }

        /// <summary>
        /// When asLabel is true the text is shown as a plain label instead of next to a check box.
        /// </summary>
        void SetCheckBoxText(NLSmartString text, bool asLabel);

        NLSmartString LabelText { get; set; }

        List<NLSmartString> FilterDescriptions { get; }

        List<string> FilterExtensions { get; }

        string SelectedFilePath { get; set; }

        /// <summary>
        /// Asks before an existing file would be overwritten.
        /// </summary>
        bool PromptOverwriting { get; set; }

        /// <summary>
        /// Requires the chosen file to already exist.
        /// </summary>
        bool VerifyExisting { get; set; }

        /// <summary>
        /// Descriptions and extensions are kept in the two parallel lists, so entry n of
        /// FilterDescriptions belongs with entry n of FilterExtensions.
        /// </summary>
        void AddFilter(NLSmartString description, string extentsions);

        void ClearFilters();

        void SetCheck(bool bCheck);

        bool IsChecked();

        event SelectFileBrowse BrowseHandler;

        event ItemClickHandler ItemHandler;
    }

    //This is the interface for Simple Choice Dialog.
    public interface IGCSimpleChoiceDialog : IGCUIControl, IDisposable, ITestableElement, ITestDialog, ITestTranslatableForm, IGCForm, IGCDialog
    {
        void SetTitle(NLSmartString strTitle);

        //Add a text item to Simple Choice Dialog and return the new items' index.
        int AddChoice(INLFormattableSmartString choice);

        //Add a text item to Simple Choice Dialog and return the new items' index.
        int AddChoice(INLFormattableSmartString choice, int choiceID);

        //Add a text item to Simple Choice Dialog and return the new items' index.
        int AddChoiceWithLabel(INLFormattableSmartString choice, NLSmartString label);

        //Add a text item to Simple Choice Dialog and return the new items' index.
        int AddChoiceWithLabel(INLFormattableSmartString choice, int choiceID, NLSmartString label);

        //Add a text item with image to Simple Choice Dialog and return the new items' index.
        int AddChoiceWithImage(INLFormattableSmartString choice, int choiceID, int imageIndex);

        //Add a text item with image to Simple Choice Dialog and return the new items' index.
        int AddChoiceWithImage(INLFormattableSmartString choice, int imageIndex);

        /// <summary>
        /// Returns the index of the new item, as the other AddChoice overloads do.
        /// </summary>
        int AddChoiceWithImageAndLabel(INLFormattableSmartString choice, int imageIndex, NLSmartString label);

        int AddChoiceWithImageAndLabel(INLFormattableSmartString choice, int choiceID, int imageIndex, NLSmartString label);

        /// <summary>
        /// Addresses a choice by its position in the list, whereas EnableChoice addresses it by the
        /// choiceID given when it was added.
        /// </summary>
        void EnableChoiceIndex(int iIndex, bool bEnabled);

        void EnableChoice(int choiceID, bool bEnabled);
        
        INLFormattableSmartString Choice { get; }

        /// <summary>
        /// Position of the picked item in the order choices were added.
        /// </summary>
        int ChoiceIndex { get; }

        /// <summary>
        /// The choiceID passed when the picked item was added.
        /// </summary>
        int ChoiceID { get; }

        /// <summary>
        /// Image indexes passed to AddChoiceWithImage refer to entries in this list.
        /// </summary>
        ImageList ImageList { set; }

        bool ShowCloseButton { get; set; }

        NLSmartString HighlightName { get; set; }
    }

    //This is the interface for Simple Input Dialog.
    public interface IGCSimpleInputDialog : IGCUIControl, IDisposable, ITestableElement, ITestDialog, ITestTranslatableForm, IGCForm, IGCDialog
    {
        string Prompt { set; }

        //Returns the input result in string.
        string Result { get; set; }
    }

    public interface IGCSimpleMenuDialog : IGCUIControl, IDisposable, ITestableElement, ITestDialog, ITestTranslatableForm, IGCForm, IGCDialog
    {
        void SetTitle(NLSmartString strTitle);

        int AddChoice(IGCMenuItem choice);

        int ChoiceIndex { get; }

        bool ShowCloseButton { get; set; }
    }

    public interface IGCSimpleMessageBoxDialog : IGCUIControl, IDisposable, ITestableElement, ITestDialog, ITestTranslatableForm, IGCForm, IGCDialog
    {
        string Message { set; }
    }

    public interface IGCSmartButton
    {
        NLSmartString SmartText { get; }
    }

    public interface IGCSortableDataGrid : IGCUIControl, IDisposable, ITestableElement
    {
        UIControlHeightType HeightType { get; set; }
        UIControlWidthType WidthType { get; set; }

        IGCSortableDataGridColumn AddTextColumn(INLFormattableSmartString headerText, string mappingName, bool sortable);

        IGCSortableDataGridColumn AddDistanceColumn(INLFormattableSmartString headerText, string mappingName, bool sortable);

        IGCSortableDataGridColumn AddElevationColumn(INLFormattableSmartString headerText, string mappingName, bool sortable);

        /// <summary>
        /// The mappingName column supplies the text, while valueMappingName names the field that
        /// holds the check state.
        /// </summary>
        IGCSortableDataGridColumn AddCheckBoxColumn(INLFormattableSmartString headerText, string mappingName, string valueMappingName, bool sortable);

        IGCSortableDataGridColumn AddCustomDrawnColumn(INLFormattableSmartString headerText, string mappingName, bool sortable, IGCDataGridColumnDrawer drawer);

        void RedrawGrids();

        object DataSource { get; set; }

        event DataGridCheckBoxEventHandler OnCheckBoxClicked;

        bool HideColumnHeadings { set; }

        object CurrentRow { get; }

        /// <summary>
        /// The setter exists only so older callers still compile; an implementation may ignore the
        /// value, so callers must not rely on it changing how mouse-down selects a row.
        /// </summary>
        bool SetSelectedRowOnGridMouseDown { set; } //setter is only provided for legacy compatibility - implementors can do nothing

        bool IsRowSelected { get; }

        void SetCurrentRow(object row);

        /// <summary>
        /// Selects the column by its mapping name, so the name must match one given when that
        /// column was added.
        /// </summary>
        void SetSortColumn(string mappingName, GCSortOrders sortOrder);

        event Action<int> CurrentRowChanged;

        event Action<IGCSortableDataGridColumn> SortingChanged;

        event Action<ColumnHeaderClickedEventArgs> ColumnHeaderClicked;

        IActionRunner ActionRunner { get; set; }

        /// <summary>
        /// The handler gets the row index, the row object and the column under the finger; its
        /// return value reports whether the tap and hold was handled.
        /// </summary>
        void SetTapAndHoldHandler(Func<int, object, IGCSortableDataGridColumn, bool> handler);

        IGCSortableDataGridColumn GetColumnByMapping(string columnMappingName);
    }

    public interface IGCSortableDataGridColumn
    {
        bool Sortable { get; set; }

        GCSortOrders SortOrder { get; }

        string MappingName { get; }

        /// <summary>
        /// Lets a column sort by a different field than the one it displays.
        /// </summary>
        string SortMappingName { get; set; }
    }

    public interface IGCStaticNewLineControl : IGCUIControl, IDisposable, ITestableElement
    {
        int BackSteps { get; set; }
    }

    public interface IGCStaticTextControl : IGCUIControl, IDisposable, ITestableElement
    {
        //GCStaticTextControl.StaticText
        NLSmartString StaticText { get; set; }

        //GCStaticTextControl.StaticTextLable
        NLSmartString StaticTextLabel { set; }

        //GCStaticTextControl.TextColor
        Color TextColor { get; set; }

        //GCStaticTextControl.BackColor
        Color BackColor { get; set; }

        //GCStaticTextControl.HasBorder
        bool HasBorder { get; set; }

        //GCStaticTextControl.IsMultiLine
        bool IsMultiLine { get; set; }

        //GCStaticTextControl.TextFontType
        UIFontType TextFontType { get; set; }

        //GCStaticTextControl.TextAlign
        ContentAlignment TextAlign { get; set; }
    }

    public interface IGCStatusBar : IGCUIControl, IDisposable, ITestableElement
    {
        void AddControl(IGCStatusBarItem control);
    }

    public interface IGCStatusBarBatteryItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetDeviceBatteryVisibility(bool bVisible);

        /// <summary>
        /// Levels are given as a whole-number percentage.
        /// </summary>
        void SetDeviceBatteryStatus(int iPercent);

        void SetControllerBattery1Status(int iPercent);

        void SetControllerBattery2Status(int iPercent);

        int GetDeviceBatteryStatus();

        int GetControllerBattery1Status();

        int GetControllerBattery2Status();
    }

    public interface IGCStatusBarFxlItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetFxlCode(NLSmartString code);

        NLSmartString GetFxlCode();

        event EventHandler Click;
    }

    public interface IGCStatusBarGPSItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetGPSNumber(int iNumber);

        int GetGPSNumber();

        void SetGPSConnection(bool connected);

        bool GetGPSConnection();

        //Set the GPS being corrected with OmniSTAR.
        void SetGPSCorrectionMethod(GPSCorrectionTypes correctionType);

        GPSCorrectionTypes GetGPSCorrectionMethod();

        //Set the precision text in Status Bar.
        void SetPrecision(INLFormattableSmartString horiPrecision, INLFormattableSmartString vertPrecision, rtkSolutionType solutionType);

        void GetPrecision(out NLSmartString hzPrecision, out NLSmartString vtPrecision, out rtkSolutionType solutionType);

        //Enablee/Disable the correction method, such as OmniSTAR, RTK.
        void SetCorrectionMethodStatus(bool bEnable);

        bool GetCorrectionMethodStatus();
    }

    public interface IGCStatusBarHeartbeatStatusItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        /// <summary>
        /// Shows the heartbeat state given; each call replaces the previous one.
        /// </summary>
        void SetStatus(HeartbeatUIStatuses status);
    }

    public interface IGCStatusBarItem : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>
        /// Resizes the item and supplies the background to draw behind it at that size.
        /// </summary>
        void AdjustSize(int iWidth, int iHeight, NLSmartBitmap bkgdImage);

        StatusItemType GetItemType();

        event StatusItemEventHandler ItemClick;

        /// <summary>
        /// When disposeOfBitmap is true the item takes ownership of the bitmap and will dispose it,
        /// so the caller must not use or dispose it afterwards.
        /// </summary>
        void SetPicture(NLSmartBitmap picture, bool disposeOfBitmap);

        void ClearPicture();

        /// <summary>
        /// Same ownership rule as SetPicture: with disposeOfBitmap true the caller hands the bitmap
        /// over and must not touch it again.
        /// </summary>
        void SetBackgroundPicture(NLSmartBitmap backgroundPicture, bool disposeOfBitmap);

        void ClearBackgroundPicture();

        bool IsActive { get; }

        event Action<IGCStatusBarItem> ActiveStateChanged;
    }

    public interface IGCStatusBarModeItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetMeasureMode(MEASUREMODE mode, bool bIsGps);
    }

    public interface IGCStatusBarRemoteAssistanceItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetIsBrimetoAssistantRunning(bool isRunning);
    }

    public interface IGCStatusBarStakeOutTypeItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        void SetStakeoutType(StakeOutType stakeoutType);
    }

    public interface IGCStatusBarTSItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        //Set the TS being connected with the device.
        void SetStatusMode(TSStatusMode mode);

        //Set the EDM Mode for Total Station
        void SetEDMMode(EDMMODE mode);

        TSStatusMode GetStatusMode();

        EDMMODE GetEDMMode();

        // Set the action to call when the status bar item wants to update itself
        void SetUpdateAction(Action updateAction);
    }

    public interface IGCStatusBarWANItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        /// <summary>
        /// The value passed sets how much signal the item displays.
        /// </summary>
        void SetSignalStrength(int iSignalStrength);
    }

    public interface IGCTiltBubbleControl : IGCUIControl, IDisposable, ITestableElement
    {
        IGCTiltBubbleDrawer TiltBubbleDrawer { get; }
    }

    public interface IGCTiltBubbleDrawOperation : IDisposable, IGCMapGraphicDrawOperations, IGCTiltBubbleDrawer, IGCMapInputHandler
    {
        /// <summary>
        /// The map frame the bubble is drawn into; set it before drawing.
        /// </summary>
        IGCMapFrame CurrentMapFrame { set; }
    }

    public interface IGCTiltBubbleDrawer : IDisposable
    {
        event EventHandler<BubbleClickedEventArgs> Clicked;

        /// <summary>
        /// Each axis is nullable so a missing tilt reading can be shown as unknown instead of as
        /// zero.
        /// </summary>
        void SetTilt(double? tiltX, double? tiltY);

        /// <summary>
        /// A null height means the antenna height is not known.
        /// </summary>
        void SetAntennaHeight(double? antennaHeight);

        /// <summary>
        /// Lets a Clicked handler tell a tap on the text area apart from a tap on the bubble
        /// itself.
        /// </summary>
        bool IsTextAreaClicked();
    }

    public interface IGCTitleTextControl : IGCUIControl, IDisposable, ITestableElement, IGCStaticTextControl
    {
        NLSmartString Title { get; set; }
    }

    public interface IGCToolbar : IGCUIControl, IDisposable, ITestableElement
    {
        void AddControl(IGCUIControl control);

        void RemoveControl(IGCUIControl control);

        void RemoveAllControls();
    }

    public interface IGCTrackBar : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>
        /// Minimum, Maximum and Value follow the usual track bar rules, so Value should stay within
        /// Minimum and Maximum.
        /// </summary>
        int LargeChange { get; set; }

        int Maximum { get; set; }

        int Minimum { get; set; }

        Orientation Orientation { get; set; }

        int SmallChange { get; set; }

        int TickFrequency { get; set; }

        TickStyle TickStyle { get; set; }

        int Value { get; set; }

        event EventHandler ValueChanged;
    }

    public interface IGCTransparentControl : IGCUIControl, IDisposable, ITestableElement
    {
        void HandleMapChange(IGCMapFrameDrawer drawer);
    }

    /// <summary>
    /// This special interface is for blending UI with Pocket PC style programming and Windows Mobile style programming.
    /// Do not attempt to use it.
    /// </summary>
    /// <remarks>
    /// Windows mobile does not have multiple key down event, while Pocket PC does. To program to Windows Mobile,
    /// FX should handle PreviewKeyDown event. To program to Pocket PC, FX should handle KeyPress event.
    /// However, PreviewKeyDown event is not raised on Pocket PC platform and KeyPress event is not raised on Windows Mobile platform.
    /// Therefore, FX needs to re-raise it for FX to handle it.
    /// See following interface implementations to find out how re-raise works.
    /// </remarks>
    public interface IGCUIControl : IDisposable, ITestableElement
    {
        // the Width in pixels that this item should use when autosized in a list of multiple items
        int AutoWidth { get; set; }

        // the Width in pixels that this item should use when in a list of multiple items where
        // it indicates (with 0) that it does not have enough pixels available to even show the item's label
        int CompoundZeroWidth { get; set; }
        
        Point Location { get; set; }

        Size Size { get; set; }

        Rectangle Bounds { get; set; }

        Size MaximumSize { get; set; }

        int Width { get; set; }

        int Height { get; set; }

        bool Visible { get; set; }

        /// <summary>
        /// property that determines if, in compact view, this control
        /// will be visible in the layout. Set by adding object to a control
        /// hierarchy.
        /// </summary>
        bool VisibleInLayout { get; set; }

        /// <summary>
        /// Keeps the control's space reserved in the layout while hiding it from view.
        /// </summary>
        bool VisibleInLayoutButHide { get; set; }

        bool Enabled { get; set; }

        bool Capture { get; set; }

        /// <summary>
        /// True when the caller is on a thread other than the one owning the control; Invoke or
        /// BeginInvoke must then be used before touching it.
        /// </summary>
        bool InvokeRequired { get; }

        Point PointToClient(Point p);

        Point PointToScreen(Point p);

        Rectangle ClientRectangle { get; }

        DockStyle Dock { get; set; }

        void Invalidate(Rectangle rc);

        void Update();

        object Invoke(Delegate method);

        object Invoke(Delegate method, params object[] args);

        IAsyncResult BeginInvoke(Delegate method);

        IAsyncResult BeginInvoke(Delegate method, params object[] args);

        IGCUIControl ParentControl { get; }

        bool TabStop { get; set; }

        int TabIndex { get; set; }

        // All controls have this function. Most controls may not need to do anything. Calling this
        // function may cause the entire control tree from the screen down to be redrawn from scratch.
        // It is only called if it is otherwise difficult to force the control to redraw.
        void RefreshDisplay();

        void BringToFront();

        void SendToBack();

        bool Focus();

        /// <summary>
        /// Switches the control between its compact and full layout.
        /// </summary>
        bool IsCompactView { get; set; }

        /// <summary>
        /// Adding a control goes through the control itself rather than straight into the
        /// collection, so an implementation can record its parent and set VisibleInLayout as part
        /// of joining the hierarchy.
        /// </summary>
        void AddToParentControl(IGCUIControl parentControl, Control.ControlCollection controls);

        /// <summary>
        /// Inserts this control ahead of existingControl in the given collection; existingControl
        /// is expected to already belong to that collection.
        /// </summary>
        void AddToParentControlBefore(IGCUIControl parentControl, Control.ControlCollection controls, IGCUIControl existingControl);

        /// <summary>
        /// Inserts this control behind existingControl in the given collection; existingControl is
        /// expected to already belong to that collection.
        /// </summary>
        void AddToParentControlAfter(IGCUIControl parentControl, Control.ControlCollection controls, IGCUIControl existingControl);

        /// <summary>
        /// Counterpart of the AddToParentControl methods; the same parent and collection used to
        /// add the control should be passed here.
        /// </summary>
        void RemoveFromParentControl(IGCUIControl parentControl, Control.ControlCollection controls);

        event PaintEventHandler Paint;

        event MouseEventHandler MouseMove;

        event MouseEventHandler MouseDown;

        event MouseEventHandler MouseUp;

        event KeyEventHandler KeyDown;

        event KeyEventHandler KeyUp;

        /// <summary>
        /// Adds the text the control currently shows to the list so it can be checked.
        /// </summary>
        void GetDisplayedText(List<ITestDisplayedStringItem> textErrors);

        /// <summary>
        /// The control that acts as the label of this one, or null if there is none.
        /// </summary>
        IGCUIControl LabeledBy { get; set; }

        /// <summary>
        /// Free storage for the caller; the control itself does not interpret it.
        /// </summary>
        object ApplicationData { get; set; }
    }
}
