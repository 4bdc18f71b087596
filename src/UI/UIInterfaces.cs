/*
 * Declares the contracts for UI components: application languages, backgrounds, cut/fill topbar
 * items and their listeners, dynamic grid cells and rows, a generic element table, toolbars, a 3D
 * map frame, bitmap and button controls, a camera with its host control, and check-box groups. The
 * toolbar, map frame, button, bitmap, camera-control, check-box group and check-measurement
 * interfaces all extend IGCUIControl, IDisposable and ITestableElement, so implementers supply
 * disposal and test members alongside the UI ones. The cut/fill listener interface is the
 * parameter type of the add and remove methods on ICutFillScrollingTopbarItem.
 */
namespace Brimeto.TELMELIX.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Data;
    using Brimeto.TELMELIX.Testing.API;

    public interface IApplicationLanguage : INLFormattableSmartString, IComparable, ITestLanguage
    {
        bool Custom { get; }
    }

    public interface IControlBackground
    {
        Image BackgroundImage { get; }
    }

    public interface ICutFillScrollingTopbarItem
    {
        /// <summary>
        /// CutFillValue is set-only, so callers can push a value through this interface but cannot
        /// read it back.
        /// </summary>
        double CutFillValue { set; }

        void CutFillValueWithParam(double dCutFill, int nParam);

        void AddDataItemCutFillChangeListener(IDataItemCutFillChangeListner listener);

        void RemoveDataItemCutFillChangeListener(IDataItemCutFillChangeListner listener);
    }

    public interface IDataGridDynamicCell
    {
        DataGridDynamicCellTypes CellType { get; }

        bool IsReadOnly { get; set; }

        NLSmartString ColumnHeaderText { get; }

        /// <summary>
        /// IsValueValid is read-only while IsReadOnly can be set, so callers can toggle editability
        /// but not validity through this interface.
        /// </summary>
        bool IsValueValid { get; }
    }

    public interface IDataItemCutFillChangeListner
    {
        void OnDataItemCutFillChanged(object sender, CutFillChangeEventArgs e);
    }

    public interface IDataItemTextChangeListener
    {
        void OnDataItemTextChanged(object sender, TextChangeEventAgrs e);
    }

    public interface IDetailModeVisibilityChangeListner
    {
        void OnDetailModeEnable(object sender, DetailModeVisibleArgs e);
    }

    public interface IDynamicGridRow
    {
        IDataGridDynamicCell[] Cells { get; }
    }

    public interface IElementTable<T>
    {
        IEnumerable<T> Elements { get; }

        /// <summary>
        /// AddElement hands its outcome back to the caller as a bool; Elements offers only
        /// enumeration, so no indexer or count is part of the contract.
        /// </summary>
        bool AddElement(T element);

        void RemoveAll();
    }

    public interface IFixedTopbarControl : IGCUIControl, IDisposable, ITestableElement, IGCToolbar
    {
        /// <summary>
        /// Controls are added through separate left and right methods; the interface declares no
        /// way to remove them.
        /// </summary>
        void AddLeftControl(IGCUIControl control);

        void AddRightControl(IGCUIControl control);

        bool ShouldShowDivider { get; set; }
    }

    public interface IFxlToolbar : IGCUIControl, IDisposable, ITestableElement, IToolbar
    {
        /// <summary>
        /// Both drag events pass the button together with a Point; DragButtonToHere names its point
        /// screenPnt, so it expects screen coordinates.
        /// </summary>
        event Action<IGCBitmapButtonControl, Point> DropFxlButton;

        event Action<IGCBitmapButtonControl, Point> DragFxlButton;

        void DragButtonToHere(IGCBitmapButtonControl button, Point screenPnt);

        void ClearDraggedButton();
    }

    public interface IGC3DViewMapFrame : IGCUIControl, IGCMapFrame, IDisposable, ITestableElement, ITestMap
    {
        void AddToControl(System.Windows.Forms.Control control, List<System.Windows.Forms.Control> topControls, int width, int height);

        void SetCurrentMapLocation(NLLocation loc);

        void SetMeasuredSurfaceTTMFileName(string tempTTMFileName);

        void SetInitMapObjects(List<View3D_MapObject> mapObjects);
    }

    public interface IGCBitmapButtonControl : IGCUIControl, IDisposable, ITestableElement
    {
        NLSmartString Text { get; set; }

        bool HasBorder { get; set; }

        Color TextColor { set; }

        bool IsStickyButton { get; set; }

        bool Pressed { get; set; }

        bool ClickEnabled { get; set; }

        UIBitmapButton ButtonType { get; }

        string EventID { get; }

        NLSmartBitmap Image { get; }

        void PerformButtonClick();

        /// <summary>
        /// ButtonType and Image are read-only, so SetBitmap is the member here that changes the
        /// button type and its bitmap together.
        /// </summary>
        void SetBitmap(UIBitmapButton buttonType, NLSmartBitmap bitmap);

        event EventHandler Click;
    }

    public interface IGCBitmapControl : IGCUIControl, IDisposable, ITestableElement
    {
        UIControlHeightType HeightType { get; set; }

        StringAlignment Alignment { get; set; }

        NLSmartBitmap SmartBitmap { get; }

        bool FitToScreen { get; set; }

        bool DisablePaintBackground { get; set; }

        /// <summary>
        /// SetBitmap takes a disposeOfBitmap flag and an event ID along with the bitmap;
        /// SmartBitmap is read-only, so this method and DestroyBitmap are the interface's members
        /// for changing it.
        /// </summary>
        void SetBitmap(NLSmartBitmap bitmap, bool disposeOfBitmap, string eventID);

        void DestroyBitmap();
    }

    public interface IGCBitmapTextControl : IGCUIControl, IDisposable, ITestableElement, IGCStaticTextControl
    {
        void SetBitmap(Bitmap bitMap);
    }

    public interface IGCButtonGroupControl : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>
        /// Both AddButton overloads return an int, and EnableButton and ChangeButtonText take a
        /// button index, so callers keep the returned value to address that button later.
        /// </summary>
        int AddButton(INLFormattableSmartString buttonText, System.Windows.Forms.DialogResult result);

        int AddButton(INLFormattableSmartString buttonText, EventHandler clickEventHandler);

        void EnableButton(int ibuttonIndex, bool bEnable);

        void ChangeButtonText(int buttonIndex, INLFormattableSmartString buttonText);

        void SetButtonGrid(int iButtonGridSize);

        void SetExtraYMargin(int iMargin);
    }

    public interface IGCCamera : IDisposable
    {
        bool AttachToHost(Rectangle formRect, System.Windows.Forms.UserControl hostWindow);

        void DetachFromHost();

        bool StartStream();

        bool StopStream();

        /// <summary>
        /// StartTakingPicture returns a bool and also writes a completed flag to an out parameter;
        /// the PictureTaken and TakingPictureFailed events are declared beside it.
        /// </summary>
        bool StartTakingPicture(string fileName, ImageFormat format, out bool completed);

        bool SwitchCamera(uint cameraIndex);

        uint CameraCount { get; }

        Rectangle StreamWindowBounds { get; }

        bool ChangeResolution(CameraResolution resolution, bool forceChange);

        bool ChangeVideoProperty(CameraVideoPropertyId property, CameraVideoProperty value);

        bool ChangeFlash(bool enable);

        /// <summary>
        /// GetVideoProperty reports success as its return value and writes the current value and an
        /// auto flag to out parameters.
        /// </summary>
        bool GetVideoProperty(CameraVideoPropertyId property, out int value, out bool usingAuto);

        bool IsFlashOn();

        bool GetAvailableResolutions(out List<CameraResolution> resolutions, out CameraResolution defaultResolution);

        bool IsCameraPropertyAvailable(CameraPropertyId property);

        bool IsVideoPropertyAvailable(CameraVideoPropertyId property);

        CameraVideoPropertyRange GetVideoPropertyRange(CameraVideoPropertyId property);

        event EventHandler<CameraSnappedEventArgs> PictureTaken;

        event EventHandler<CameraSnapFailedEventArgs> TakingPictureFailed;

        bool SupportsAutoFocusActionControl { get; }

        void HandleAutoFocusActionPressed();
    }

    public interface IGCCameraControl : IGCUIControl, IDisposable, ITestableElement
    {
        IGCCamera Camera { get; }

        /// <summary>
        /// IGCCameraControl exposes its IGCCamera through Camera and repeats the picture method and
        /// both camera events at control level.
        /// </summary>
        bool StartTakingPicture(string fileName, ImageFormat format, out bool completed);

        void EnterPreviewMode(string previewPictureFilename);

        bool ExitSnapshotPreviewMode();

        bool IsInSnapshotPreviewMode { get; }

        event EventHandler<CameraSnappedEventArgs> PictureTaken;

        event EventHandler<CameraSnapFailedEventArgs> TakingPictureFailed;
    }

    public interface IGCCheckBoxGroupControl : IGCUIControl, IDisposable, ITestableElement
    {
        /// <summary>
        /// AddCheckBox returns an int, and IsChecked, SetChecked and AttachControls take a
        /// check-box index; SetLastChecked takes none.
        /// </summary>
        int AddCheckBox(INLFormattableSmartString checkBoxText);

        int AddCheckBox(INLFormattableSmartString checkBoxText, int iSizeProportion);

        bool IsChecked(int index);

        void SetLastChecked(bool isChecked);

        void SetChecked(int index, bool isChecked);

        void SetIndent(int indent);

        void AttachControls(int checkBoxIndex, IGCUIControl[] controls);

        event ItemClickHandler ItemClick;
    }

    public interface IGCCheckMeasurementTypeItem : IGCUIControl, IDisposable, ITestableElement, IGCStatusBarItem
    {
        CheckMeasurementType MeasurementType { get; set; }
    }

    public interface IGCCheckableControl
    {
        bool DisplayCheckbox { get; set; }

        bool Checked { get; set; }
    }

    public interface IGCClickableBitmapControl : IGCUIControl, IDisposable, ITestableElement, IGCBitmapControl
    {
        void SetRefreshAfterNotify(bool bRefreshAfterNotify);

        /// <summary>
        /// This overload takes an NLSmartClickableBitmap and sits beside the inherited
        /// IGCBitmapControl.SetBitmap, which has the same other parameters.
        /// </summary>
        void SetBitmap(NLSmartClickableBitmap bitmap, bool disposeOfBitmap, string eventID);

        /// <summary>
        /// Each region method takes a region index; SetRegionBitmapIndex pairs it with a bitmap
        /// index.
        /// </summary>
        void SetRegionBitmapIndex(int regionIndex, int bitmapIndex);

        void EnableRegionClick(int regionIndex, bool bEnabled);

        void SetOnlyNotify(bool OnlyNotify);

        void SetRegionClickEventHandler(int regionIndex, EventHandler eventHandler);
    }
}
