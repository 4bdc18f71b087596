using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Notelib;

using Brimeto.TELMELIX.Resources.Strings;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This interface defines what the UI Layer delegates to 
    /// generate platform specific UI for the Earthwork App and defines the object model for the UI Layer.
	/// </summary>
	public interface IGCUIFactory
	{
	    #region UIFactory methods
        /// <summary>
        /// Initializes the UI factory
        /// </summary>
        void Init(IGCMapManager theMaps, IApplication application);

        /// <summary>
        /// Loads the shared UI bitmaps; separate from Init so images can be loaded once the factory
        /// and its host application are in place.
        /// </summary>
        void InitUIImages();

        /// <summary>
        /// Gets the TELMELIX Platform application that is hosting the UI Layer
        /// </summary>
        IApplication Application { get; }

        /// <summary>
        /// Destroys the UI Factory.
        /// </summary>
        void Destroy();

        /// <summary>
        /// Forms are tracked as a stack: each push should be matched by one pop, in reverse order,
        /// so GetActiveForm returns the most recently pushed form that is still open.
        /// </summary>
        void PushActiveForm(IGCForm form);
        /// <summary>
        /// Removes the form pushed last; calling it more times than PushActiveForm was called
        /// leaves the stack out of step with the screen.
        /// </summary>
        void PopActiveForm();
        /// <summary>
        /// Returns the top of the active form stack without removing it.
        /// </summary>
        IGCForm GetActiveForm();
        /// <summary>
        /// The popup currently shown over the active form, kept apart from the form stack.
        /// </summary>
        IGCForm ActivePopupForm { get; }

        /// <summary>
        /// Gets the singleton main form object for the UI Layer.
        /// </summary>
        IGCMainForm GetMainForm();

        /// <summary>
        /// Gets the singleton map manager object for the UI Layer.
        /// </summary>
        IGCMapManager GetMapManager();

        /// <summary>
        /// Create a flow layout dialog object.
        /// </summary>
        IGCFlowLayoutDialog CreateFlowLayoutDialog();

        /// <summary>
        /// When bCreateNewDialog is false an existing dialog may be reused for the workflow; when
        /// true a fresh dialog is built. Pair each dialog with DestroyWorkflowDialog.
        /// </summary>
        IGCWorkflowDialog CreateWorkflowDialog(PanelBasedWorkflow workflow, bool bCreateNewDialog);

        /// <summary>
        /// Destroys a workflow dialog object.
        /// </summary>
        void DestroyWorkflowDialog(IGCWorkflowDialog dialog);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Static Text Control.
        /// </summary>
        IGCStaticTextControl CreateStaticTextControl();

        /// <summary>
        /// Creates a data item that can be added to a scrolling topbar through
        /// IScrollingTopbarControl.AddDataItem.
        /// </summary>
        IScrollingTopbarItem CreateScrollingTopbarItem();

		/// <summary>
		/// Creates a TELMELIX UI infrastructure Static New Line Control
		/// </summary>
		IGCStaticNewLineControl CreateStaticNewLineControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Editable Text Control.
        /// </summary>
        IGCEditableTextControl CreateEditableTextControl();
        /// <summary>
        /// isNumeric limits the control to numeric entry.
        /// </summary>
        IGCEditableTextControl CreateEditableTextControl(bool isNumeric);
        /// <summary>
        /// trimEnd removes trailing whitespace from the entered text.
        /// </summary>
        IGCEditableTextControl CreateEditableTextControl(bool isNumeric, bool trimEnd);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Title Text Control.
        /// </summary>
        IGCTitleTextControl CreateTitleTextControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Clickable Text Control.
        /// </summary>
        IGCClickableTextControl CreateClickableTextControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure map frame 
        /// </summary>
        IGCMapFrame CreateMapFrame();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure map control
        /// </summary>
        IGCPanelMapControl CreatePanelMapControl(bool bHasZoomToHereButton, bool bHasXSectionButton, bool bHasVProfileButton);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure 3D map control
        /// </summary>
        IGCPanel3DMapControl CreatePanel3DMapControl(IGC3DViewMapFrame panelImpl);


        /// <summary>
        /// Creates a TELMELIX UI infrastructure button group control.   
        /// </summary>
        IGCButtonGroupControl CreateButtonGroupControl();

        /// <summary>
        /// Static text styled for use inside dialogs rather than workflow panels.
        /// </summary>
        IGCStaticTextControl CreateDialogStaticTextControl();

        /// <summary>
        /// Editable text styled for use inside dialogs rather than workflow panels.
        /// </summary>
        IGCEditableTextControl CreateDialogEditableTextControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure list box control that allows the user to choose items from a list.
        /// </summary>
        IGCListBoxControl CreateListBoxControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure list control that allows the user to choose items from a list.
        /// </summary>
        IGCListViewControl CreateListViewControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure combo box control.
        /// </summary>
        IGCComboBoxControl CreateComboBoxControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructrue drop down 'menu'.
        /// </summary>
        IGCDropDownMenuControl CreateDropDownMenuControl();

        /// <summary>
        /// Creates a scroll button used to page through content that does not fit on screen.
        /// </summary>
        IGCScrollButton CreateScrollButton();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure radio button group control.  
        /// Will have just the radio buttons, no input descriptions or descriptive labels.
        /// </summary>
        IGCRadioButtonGroupControl CreateRadioButtonGroupControl();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure checkbox group control.  
        /// Will have just the checkboxes, no descriptive labels.
        /// </summary>
        IGCCheckBoxGroupControl CreateCheckBoxGroupControl();

        /// <summary>
        /// switchToggleAction changes how a click toggles the checkboxes in the group.
        /// </summary>
        IGCCheckBoxGroupControl CreateCheckBoxGroupControl(bool switchToggleAction);
        /// <summary>
        /// controlCache is passed through to the control as given.
        /// </summary>
        IGCCheckBoxGroupControl CreateCheckBoxGroupControl(int controlCache);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure menu item
        /// </summary>
        IGCMenuItem CreateMenuItem(NLSmartString item, string menuId, int fontSize, EventHandler onClick);

        /// <summary>
        /// Creates a topbar that pages through its items; see IScrollingTopbarControl.
        /// </summary>
        IScrollingTopbarControl CreateScrollingTopbarControl();
        
        /// <summary>
        /// Creates a topbar whose items do not scroll.
        /// </summary>
        IFixedTopbarControl CreateFixedTopbarControl();

        /// <summary>
        /// onItem receives the index of the clicked status item, as for the other status item
        /// factories.
        /// </summary>
        IGCStatusBarModeItem CreateModeStatusItem(StatusItemEventHandler onItem);
        

        /// <summary>
        /// Creates a TELMELIX UI infrastructure GPS status item.
        /// </summary>
        
        IGCStatusBarGPSItem CreateGPSStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Total Station status item.
        /// </summary>
        IGCStatusBarTSItem CreateTSStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Battery status item.
        /// </summary>
        IGCStatusBarBatteryItem CreateBatteryStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Status item for the remote assistance state; onItem is called with the item index on
        /// click.
        /// </summary>
        IGCStatusBarRemoteAssistanceItem CreateRemoteAssistanceStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Status item for the heartbeat state; onItem is called with the item index on click.
        /// </summary>
        IGCStatusBarHeartbeatStatusItem CreateHeartbeatStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure WAN status item.
        /// </summary>
        IGCStatusBarWANItem CreateWANStatusItem(StatusItemEventHandler onItem);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure FXL status item. No event handler is needed
        /// because the FXL status item always has the FXL dialog attached to it.
        /// </summary>
        IGCStatusBarFxlItem CreateFxlStatusItem();

        /// <summary>
        /// Creates a TELMELIX UI survey measure point status item for surface.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateSurfaceMeasurePointStatusItem();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Change Stake Method status item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateChangeStakeLineMethodStatusItem();

        /// <summary>
        /// Creates a TELMELIX UI survey measure point status item for non surface.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateNonSurfaceMeasurePointStatusItem();

        /// <summary>
		/// Creates a TELMELIX UI survey measure point status item for surface.
		/// </summary>
		IGCStatusBarMeasureLineItem CreateMeasureSurfaceLineStatusItem();

		/// <summary>
		/// Creates a TELMELIX UI survey measure point status item for non surface.
		/// </summary>
		IGCStatusBarMeasureLineItem CreateMeasureNonSurfaceLineStatusItem();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure Measure survey point status item for 
        /// control points.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateMeasureCtrlPtStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout road feature status item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutRoadFeatureStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout road catch point status item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutRoadCatchPointStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout road location item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutRoadLocationStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout feature status item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutFeatureStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout point status item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutCatchPointStatusItem(bool feature1);

        /// <summary>
        /// Creates a TELMELIX UI infrastructure stakeout side slope item.
        /// </summary>
        IGCStatusBarMeasurePointItem CreateStakeoutSideSlopeStatusItem(bool feature1);

        /// <summary>
        /// Creates a check feature status item.
        /// </summary>
        IGCCheckMeasurementTypeItem CreateCheckFeatureStatusItem(bool feature1,
            CheckMeasurementType checkMeasureType);

        /// <summary>
        /// Creates a TELMELIX UI infrastructrue fixed stakeout item.
        /// A single status item can be topped out , bottomed in, or cut, based on the activity.
        /// </summary>
        IGCRandomFixedStakeoutItem CreateRandomFixedStakeoutItem();

        /// <summary>
        /// Creates a TELMELIX UI infrastructure generic status item, for application specific status items.
        /// </summary>
        IGCStatusBarItem CreateNoConnectionItem();

        /// <summary>
        /// Creates a text editor control for the id name used in point collection workflows.
        /// </summary>
        IGCEditableTextControl CreatePointNameEditControl();

        /// <summary>
        /// Creates a text editor control for the code used in point collection workflows.
        /// </summary>
        IGCEditableTextControl CreatePointCodeEditControl();


        /// <summary>
        /// Creates a TELMELIX UI infrastructure file control.
        /// </summary>
        IGCSelectFileControl CreateSelectFileControl();

        /// <summary>
        /// Creates a dialog for presenting a simple choice.
        /// The dialog has buttons whose captions can be set.
        /// It presents a prompt and buttons for the choices.
        /// The user can use the keyboard to navigate among choices.
        /// </summary>
        IGCSimpleChoiceDialog CreateSimpleChoiceDialog();
        
        /// <summary>
        /// Creates a dialog for presenting a simple choice.
        /// The dialog has buttons whose captions can be set.
        /// It presents a prompt and buttons for the choices.
        /// The user can use the keyboard to navigate among choices.
        /// </summary>
        /// <param name="bEnableNumKeyShortcut">whether to enable num key shortcut</param>
        IGCSimpleChoiceDialog CreateSimpleChoiceDialog(bool bEnableNumKeyShortcut);

        /// <summary>
        /// Creates a dialog for presenting a simple menu.
        /// This dialog does not have translations (not even OK and Cancel).
        /// It presents a prompt and a set of choices defined in a menu.
        /// The user can use the keyboard to navigate among choices.
        /// Clicking or pressing Enter to select one of these choices closed the dialog.
        /// Pressing Esc (or clicking the Cancel button) closes the dialog.
        /// The client of the dialog can access the menu item selected or Cancel (if the dialog was canceled).
        /// </summary>
        IGCSimpleMenuDialog CreateSimpleMenuDialog();

        /// <summary>
        /// Gets the target imagery corresponding to a prism type.
        /// </summary>
        /// <param name="prismType">Prism type</param>
        /// <param name="bUsingTiltableHolder">whether using tiltable masterholder</param>
        /// <returns>Target image for screen display</returns>
        NLSmartBitmap GetTargetImage(PrismTypes prismType, bool bUsingTiltableHolder);


        /// <summary>
        /// Creates a TELMELIX Joystick control.
        /// </summary>
        IGCJoystickControl CreateJoystickControl();


        /// <summary>
        /// Creates a TELMELIX Static Spacer Control.
        /// Useful for moving things apart.
        /// </summary>
        IGCStaticSpacerControl CreateStaticSpacerControl();

        /// <summary>
        /// Creates a TELMELIX Vertical Spacer Control with height iHeight.
        /// </summary>
        IGCStaticVerticalSpacerControl CreateStaticVerticalSpacerControl(int iHeight);

        /// <summary>
        /// Creates the ebubble control
        /// </summary>
        IGCLevelControl CreateLevelControl();

        /// <summary>
        /// Create a satellite view control
        /// </summary>
        IGCSatelliteViewControl CreateSatelliteViewControl();


        /// <summary>
        /// Creates a SCS FileControl control, which allows the user to select files.
        /// </summary>
        /// <param name="fileBrowserExceptionHandler">exception handler to use during file open</param>
        IGCFileControl CreateFileControl(FileBrowserExceptionDelegate fileBrowserExceptionHandler);

        /// <summary>
        /// Creates a SCS FolderControl control, which allows the user to select folders.
        /// </summary>
        IGCFolderControl CreateFolderControl();

        /// <summary>
        /// Creates a SCS Data Grid control, which allows the user to display multiple
        /// columns of data in a table / grid layout.
        /// </summary>
        IGCDataGrid CreateDataGrid();

        /// <summary>
        /// Creates a SCS Dynamic Data Grid control, which allows the user to display multiple
        /// columns of data in a table / grid layout.
        /// </summary>
        IGCDynamicDataGrid CreateDynamicDataGrid();

        /// <summary>
        /// Creates a SCS Sortable Data Grid control, which allows the user to display multiple
        /// columns of data in a table / grid layout and to sort upon the table columns.
        /// </summary>
        IGCSortableDataGrid CreateSortableDataGrid();

        /// <summary>
        /// Creates a SCS gps panel control.
        /// </summary>
        IGCGpsBrimetoSoftPanelControl CreateGpsBrimetoSoftPanelControl();

        /// <summary>
        /// Create an IGCEnterSlopeControl object.
        /// </summary>
        /// <param name="allowNegativeSlopes">true to allow negative slopes; false if not</param>
        /// <returns>an IGCEnterSlopeControl object</returns>
        IGCEnterSlopeControl CreateEnterSlopeControl(bool allowNegativeSlopes);

        /// <summary>
        /// Create an IGCEnterSlopeControl object.
        /// </summary>
        /// <param name="allowNegativeSlopes">true to allow negative slopes; false if not</param>
        /// <param name="useVDist">true to support Vertical Distance collection, false if not</param>
        /// <returns>an IGCEnterSlopeControl object</returns>
        IGCEnterSlopeControl CreateEnterSlopeControl(bool allowNegativeSlopes, bool useVDist);

        /// <summary>
        /// Create an IGCEnterSlopeControl object.
        /// </summary>
        /// <param name="allowNegativeSlopes">true to allow negative slopes; false if not</param>
        /// <param name="useVDist">true to support Vertical Distance collection, false if not</param>
        /// <param name="useElevation">true to support elevation collection, false if not</param>
        /// <param name="useSurface">true to support target collection, false if not</param>
        /// <param name="allow2D">true to allow 2dTarget collection, false if not</param>
        /// <param name="bHideAllDesignOptions">true to hide any design and everything else, false to show</param>
        /// <returns>an IGCEnterSlopeControl object</returns>
        IGCEnterSlopeControl CreateEnterSlopeControl(bool allowNegativeSlopes, bool useVDist, bool useElevation, bool useSurface, bool allow2D, bool bHideAllDesignOptions);

        /// <summary>
        /// Create an IGCEnterStationControl object.
        /// </summary>
        /// <returns>an IGCEnterStationControl object</returns>
        IGCEnterStationControl CreateEnterStationControl();

        /// <summary>
        /// Create an IGCCompoundControl object.
        /// This control is designed to have several other controls as children,
        /// with exactly one (see handleKeys) handling user key presses.
        /// This control knows what that child is.
        /// </summary>
        /// <returns>an IGCCompoundControl object</returns>
        IGCCompoundControl CreateCompoundControl();

        /// <summary>
        /// Gets the antenna imagery corresponding to an antenna type.
        /// </summary>
        /// <param name="antennaType">Antenna type</param>
        /// <returns>Antenna image for screen display</returns>
        NLSmartBitmap GetAntennaImage(SUPPORTEDANTENNAS antennaType);
        /// <summary>
        /// Get the global Toolbar
        /// </summary>
        IToolbar GetToolbar();

        /// <summary>
        /// Creates a control that shows a report.
        /// </summary>
        IGCReportControl CreateReportControl();

        /// <summary>
        /// Create the bitmap control
        /// </summary>
        IGCBitmapControl CreateBitmapControl();

        /// <summary>
        /// Gets the divider imagery associated with a Workflow, to be rendered on workflow subpanels.
        /// </summary>
        /// <returns>Divider image for screen display</returns>
        NLSmartBitmap GetWorkflowDividerImage();
        /// <summary>
        /// The following getters return fixed images for height and offset prompts; each takes no
        /// argument, so the image depends only on the factory.
        /// </summary>
        NLSmartBitmap GetTargetHeightImage();
        NLSmartBitmap GetAntennaHeightImage();
        NLSmartBitmap GetAntennaQRHeightImage();
        NLSmartBitmap GetOffsetUpImage();
        NLSmartBitmap GetOffsetDownImage();
        NLSmartBitmap GetOffsetLeftImage();
        NLSmartBitmap GetOffsetRightImage();
        NLSmartBitmap GetOffsetSurfaceUpImage();
        NLSmartBitmap GetOffsetSurfaceDownImage();
        /// <summary>
        /// Create a label with the specified labelText and valueControl
        /// </summary>
        /// <param name="labelText">the Label text</param>
        /// <param name="valueControl">the value control</param>
        /// <returns>a LabeledValue object</returns>
        IGCLabeledValueControl CreateLabeledValueControl(NLSmartString labelText, IGCUIControl valueControl);

        /// <summary>
        /// Create an IGCEnterBearingOrAzimuthControl object.
        /// </summary>
        /// <returns>an IGCEnterBearingOrAzimuthControl object</returns>
        IGCEnterBearingOrAzimuthControl CreateEnterBearingOrAzimuthControl();

        /// <summary>
        /// Gets an icon to use when showing the SetupRoadFeatureStakeOffset TaskZone options.
        /// </summary>
        /// <returns>An icon or null if none was defined.</returns>
        Icon GetRoadFeatureStakeOffsetIcon();

        /// <summary>
        /// Creates a control for taking photos.
        /// </summary>
        IGCCameraControl CreateCameraControl();

        /// <summary>
        /// Create an IGCEnterPressureControl object.
        /// </summary>
        /// <param name="unit">The pressure unit to use</param>
        IGCEnterPressureControl CreateEnterPressureControl(Brimeto.Notelib.Units.PressureUnits unit);

        /// <summary>
        /// Create an IGCEnterTemperatureControl object.
        /// </summary>
        /// <param name="unit">The temperature unit to use</param>
        IGCEnterTemperatureControl CreateEnterTemperatureControl(Brimeto.Notelib.Units.TemperatureUnits unit);

        /// <summary>
        /// Create an IGCEnterHeightOrElevationControl object.
        /// </summary>
        /// <param name="type">The type of measurement</param>
        IGCEnterHeightOrElevationControl CreateEnterHeightOrElevationControl(DoubleValueType type);
        /// <summary>
        /// Creates the joystick bitmap control.
        /// </summary>
        IGCBitmapControl CreateJoystickBitmapControl();

        /// <summary>
        /// Bitmap control showing the target image.
        /// </summary>
        IGCBitmapControl CreateTargetBitmapControl();

        /// <summary>
        /// The first of two bitmaps used when setting a target id.
        /// </summary>
        IGCBitmapControl CreateSetTargetIdBitmap1Control();

        /// <summary>
        /// The second of two bitmaps used when setting a target id.
        /// </summary>
        IGCBitmapControl CreateSetTargetIdBitmap2Control();

        /// <summary>
        /// Bitmap control showing the antenna image.
        /// </summary>
        IGCBitmapControl CreateAntennaBitmapControl();

        /// <summary>
        /// eventId is the command fired when the bitmap is clicked, as with the eventID of
        /// CreateBitmapButtonControl.
        /// </summary>
        IGCClickableBitmapControl CreateClickableBitmapControl(NLSmartClickableBitmap clickableBitmap,
                                                               string eventId);

        /// <summary>
        /// Builds the stake report bitmap for the marking type, using the cut/fill and mark-off
        /// values as given.
        /// </summary>
        IGCBitmapControl GetStakeReportBitmapControl(
            StakeoutSettingArgs.StakeMarkingTypes type,
            double cutFill,
            double markOff);

        /// <summary>
        /// Creates a bitmap button
        /// </summary>
        IGCBitmapButtonControl CreateBitmapButtonControl(UIBitmapButton bitmapButtonType);

        /// <summary>
        /// Create a bitmap button with optional image scaling
        /// </summary>
        /// <param name="bitmapButtonType">the bitmap button type</param>
        /// <param name="scaleImage">whether or not to scale image</param>
        /// <returns>the created bitmap button object</returns>
        IGCBitmapButtonControl CreateBitmapButtonControl(UIBitmapButton bitmapButtonType, bool scaleImage);

        /// <summary>
        /// A way to create buttons to fire special commands.
        /// Works just like other buttons, but allows a command to be fired when the button is clicked.
        /// </summary>
        /// <param name="bitmapButtonType">The image to use; probably UIBitmapButton.BASIC_BUTTON_SMALL</param>
        /// <param name="eventID">The command key to fire, like "WFS_ACCEPT_PANEL"</param>
        IGCBitmapButtonControl CreateBitmapButtonControl(UIBitmapButton bitmapButtonType, string eventID, bool scaleImage);
        /// <summary>
        /// Each of these returns a button preset with its own image and action; call the matching
        /// method instead of configuring a generic button.
        /// </summary>
        IGCBitmapButtonControl CreateStakeoutPlanButton();
        IGCBitmapButtonControl CreateStakeoutLineSettingsButton();
        IGCBitmapButtonControl CreateStakeoutRoadSettingsButton();
        IGCBitmapButtonControl CreateOffetPointEditButton();
        IGCBitmapButtonControl CreateCloseLineButton();
        IGCBitmapButtonControl CreateOffsetLineButton();
        IGCBitmapButtonControl CreateEnterButton();
        IGCBitmapButtonControl CreateCancelButton();
        IGCBitmapButtonControl CreateHomeButton();
        IGCBitmapButtonControl CreateFeatureButton();

        IGCBitmapButtonControl CreateReverseLineButtonControl();

        IGCBitmapButtonControl CreatePointListButtonControl();

        /// <summary>
        /// Create a point list button with optional image scaling
        /// </summary>
        /// <param name="scaleImage">whether or not to scale image</param>
        /// <returns>the created bitmap button object</returns>
        IGCBitmapButtonControl CreatePointListButtonControl(bool scaleImage);

        /// <summary>
        /// Create the topbar menu button.
        /// </summary>
        IGCBitmapButtonControl CreateTopbarMenuButton();

        /// <summary>
        /// Create the Distance Reporting control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateDRControlPanelButton();

        /// <summary>
        /// Create the EDM Mode control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateEdmModeControlPanelButton();

        /// <summary>
        /// Create the tracklight control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateTracklightControlPanelButton();

        /// <summary>
        /// Create the level control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateLevelControlPanelButton();

        /// <summary>
        /// Create the turn to control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateTurnToControlPanelButton();

        /// <summary>
        /// Create the autolock control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateAutoLockControlPanelButton();

        /// <summary>
        /// Create the search control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateSearchControlPanelButton();

        /// <summary>
        /// Create the laser control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateLaserControlPanelButton();

        /// <summary>
        /// Create the jotystick control panel button.
        /// </summary>
        IGCBitmapButtonControl CreateJoystickControlPanelButton();

        /// <summary>
        /// Create the target Up Arrow button control.
        /// </summary>
        IGCBitmapButtonControl CreateUpButton();

        /// <summary>
        /// Create the target Down Arrow button control.
        /// </summary>
        IGCBitmapButtonControl CreateDownButton();

        /// <summary>
        /// Create the Fieldbook Shortcut Sticky Bitmap button control.
        /// </summary>
        IGCBitmapButtonControl CreateFxlStickyBitmapControl();

        /// <summary>
        /// Create the Field Shortcut Settings Bitmap button control.
        /// </summary>
        IGCBitmapButtonControl CreateFxlSettingsBitmapControl(out Action setPressed);
        /// <summary>
        /// A second variant of the field shortcut settings button; setPressed is given back so the
        /// caller can show the button as pressed later.
        /// </summary>
        IGCBitmapButtonControl CreateFxlSettings1BitmapControl(out Action setPressed);

        /// <summary>
        /// Create the Camera Bitmat button control.
        /// </summary>
        IGCBitmapButtonControl CreateCameraBitmapControl();

        /// <summary>
        /// Create the FileBrowse Bitmap button control.
        /// </summary>
        IGCBitmapButtonControl CreateFileBrowseBitmapControl();

        /// <summary>
        /// Create the View Photo Bitmap button control.
        /// </summary>
        IGCBitmapButtonControl CreateViewPhotoBitmapControl();

        /// <summary>
        /// Create the Settings Bitmap button control.
        /// </summary>
        IGCBitmapButtonControl CreateWorkflowSettingsBitmapControl();

        /// <summary>
        /// Button that records a passed inspection.
        /// </summary>
        IGCBitmapButtonControl CreateInspectionPassButton();

        /// <summary>
        /// Button that records a failed inspection.
        /// </summary>
        IGCBitmapButtonControl CreateInspectionFailButton();

        /// <summary>
        /// Create the road custom feature start point button.
        /// </summary>
        IGCStickyBitmapButtonControl CreateRoadCustomFeatureStartPointButton();

        /// <summary>
        /// Create the road custom feature end point button.
        /// </summary>
        IGCStickyBitmapButtonControl CreateRoadCustomFeatureEndPointButton();

        /// <summary>
        /// Create the road custom feature select segment button.
        /// </summary>
        IGCStickyBitmapButtonControl CreateRoadCustomFeatureSelectSegmentButton();

        /// <summary>
        /// Sticky buttons stay pressed until they are released, so one mode stays selected.
        /// </summary>
        IGCStickyBitmapButtonControl CreateOffetPointButton();

        /// <summary>
        /// Sticky button for picking an existing line.
        /// </summary>
        IGCStickyBitmapButtonControl CreateSelectExistingLineButton();

        /// <summary>
        /// changeBitmapAction is given back so the caller can swap the button image after creation.
        /// </summary>
        IGCStickyBitmapButtonControl CreateCurvePointButton(out Action<NLSmartBitmap> changeBitmapAction);

        /// <summary>
        /// Create a combo box list view button.
        /// </summary>
        IGCListViewControl CreateFxlCodeListControl();

        /// <summary>
        /// Create an edit control for fxl favorites.
        /// </summary>
        IGCFxlFavoriteEditControl CreateFxlFavoriteEditControl();

        /// <summary>
        /// Create an edit code list control.
        /// </summary>
        IGCFxlCodeListEditControl CreateFxlCodeListEditControl();

        /// <summary>
        /// Creates a fxl toolbar for the normal fxl bitmap shortcut.
        /// </summary>
        IFxlToolbar CreateFxlToolBar();

        /// <summary>
        /// create a cut/fill scrolling top bar item.
        /// </summary>
        /// <returns>ICutFillScrollingTopbarItem</returns>
        ICutFillScrollingTopbarItem CreateCutFillScrollingTopbarItem();

        /// <summary>
        /// Create the light bar.
        /// </summary>
        ILightbar CreateLightbar();

        /// <summary>
        /// Create tthe Stop light bar
        /// </summary>
        IUtilityDashboard CreateStopLightbar();

        /// <summary>
        /// Creates a list for use where the user may change the order of the items in a list.
        /// This control can be configured to show something appropriate for the type of list on the parent.
        /// </summary>
        IGCListViewControl CreatePointEditListControl(Brimeto.Notelib.Units.CoordinateOrders order);

        /// <summary>
        /// List control for editing machines, following the same pattern as
        /// CreatePointEditListControl.
        /// </summary>
        IGCListViewControl CreateMachineEditListControl();

        /// <summary>
        /// Creates a list for use where the user may change the order of the items in a list.
        /// This control can be configured to show something appropriate for the type of list on the parent.
        /// </summary>
        IGCListViewControl CreateSelectChoicesListControl();

        /// <summary>
        /// Create a logging text box control.
        /// </summary>
        IGCEditableTextControl CreateLogTextBox();

        /// <summary>
        /// Create a logging text box control for the EULA
        /// </summary>
        IGCEditableTextControl CreateEulaTextBox();

        /// <summary>
        /// label is shown with the log text box.
        /// </summary>
        IGCEditableTextControl CreateTaskLogTextBox(NLSmartString label);
        /// <summary>
        /// bReadonly set to true stops the user from editing the log text.
        /// </summary>
        IGCEditableTextControl CreateTaskLogTextBox(NLSmartString label, bool bReadonly);

        /// <summary>
        /// Creates a control that shows an image file; see IGCViewImageControl.
        /// </summary>
        IGCViewImageControl CreateViewImageControl();


        /// <summary>
        /// Looks up the platform-specific UI image based on the platform-independent
        /// UI image identifier.
        /// </summary>
        /// <param name="imageType">The UI image ID of the image to retrieve.</param>
        /// <returns>The platform-specific UI image corresponding to the specified UI image ID.</returns>
        NLSmartBitmap GetImage(UIImage imageType);

        /// <summary>
        /// Gets the GUI settings to use for the platform.
        /// </summary>
        /// <returns>An object that provides access to platform-specific GUI settings</returns>
        IGUISettings GetGUISettings();

        /// <summary>
        /// Scales a bitmap to the current display; the original is not passed back.
        /// </summary>
        NLSmartBitmap ScaleBitmap(NLSmartBitmap original);
        /// <summary>
        /// dScaleFactor multiplies the display scaling, so 1.0 gives the same result as ScaleBitmap
        /// and 2.0 gives twice its size.
        /// </summary>
        NLSmartBitmap ScaleBitmapWithExtraScaleFactor(NLSmartBitmap original, double dScaleFactor);
        /// <summary>
        /// Same as ScaleBitmap for clickable bitmaps, so the clickable areas follow the image.
        /// </summary>
        NLSmartClickableBitmap ScaleClickableBitmap(NLSmartClickableBitmap original);
        /// <summary>
        /// dScaleFactor multiplies the display scaling as in ScaleBitmapWithExtraScaleFactor.
        /// </summary>
        NLSmartClickableBitmap ScaleClickableBitmapWithExtraScaleFactor(NLSmartClickableBitmap original, double dScaleFactor);

        /// <summary>
        /// Create a SCS DetailModeDrawOperation.
        /// </summary>
        IGCDetailModeDrawOperation CreateDetailModeDrawOperation(bool IsInRemoteMode);

        /// <summary>
        /// Create a SCS IGCTiltBubbleDrawOperation.
        /// </summary>
        IGCTiltBubbleDrawOperation CreateTiltBubbleDrawOperation();

        /// <summary>
        /// Create a SCS IGCTiltBubbbleControl.
        /// </summary>
        IGCTiltBubbleControl CreateTiltEbubbleControl();

        /// <summary>
        /// These setters swap the platform routines used for drawing and progress bars; set them
        /// before any drawing or progress bar creation relies on them.
        /// </summary>
        void SetOpaqueDrawingMethod(DrawOpaque drawOpaqueMethod);
        void SetAlphaBlendDrawingMethod(DrawOpaque drawOpaqueMethod);
        void SetProgressBarCreationMethod(CreateProgressBar createProgressBarMethod);

        /// <summary>
        /// True while a wait box from CreateWaitMessageBox is on screen.
        /// </summary>
        bool IsShowingWaitMessageBox();
        /// <summary>
        /// Check this before showing another box so two message boxes do not stack.
        /// </summary>
        bool IsShowingMessageBox();
        /// <summary>
        /// Shows an error message with no result returned.
        /// </summary>
        void ShowErrorMessage(NLSmartString errorMsg);
        /// <summary>
        /// bMsgShown is set so the caller can tell whether the message was shown.
        /// </summary>
        void ShowErrorMessage(NLSmartString errorMsg, ref bool bMsgShown);
        /// <summary>
        /// Shows an information message with no result returned.
        /// </summary>
        void ShowInfoMessage(NLSmartString infoMsg);
        /// <summary>
        /// bMsgShown is set so the caller can tell whether the message was shown.
        /// </summary>
        void ShowInfoMessage(NLSmartString errorMsg, ref bool bMsgShown);
        /// <summary>
        /// The result is one of Yes, No or Cancel; with a single-button type only one of these can
        /// come back.
        /// </summary>
        MessageBoxResultType ShowMessageBox(NLSmartString  statusText, MessageBoxType eType);
        /// <summary>
        /// cancelText replaces the default caption of the cancel button.
        /// </summary>
        MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType, NLSmartString cancelText);
        /// <summary>
        /// yesText and noText replace the default captions of the yes and no buttons.
        /// </summary>
        MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType, NLSmartString cancelText,
                                            NLSmartString yesText, NLSmartString noText);
        /// <summary>
        /// sTitleText sets the box title, separate from the message text.
        /// </summary>
        MessageBoxResultType ShowMessageBox(NLSmartString sTitleText, NLSmartString statusText, MessageBoxType eType);
        /// <summary>
        /// bMsgShown is set so the caller can tell whether the box was shown.
        /// </summary>
        MessageBoxResultType ShowMessageBox(NLSmartString sTitleText, NLSmartString statusText, MessageBoxType eType, ref bool bMsgShown);
        /// <summary>
        /// Closes the message box that is currently shown.
        /// </summary>
        void HideMessageBox();
        /// <summary>
        /// Returns MessageBoxType.None when no message box is open.
        /// </summary>
        MessageBoxType GetCurrentMessageBoxType();

        /// <summary>
        /// cancelCallback runs when the user presses the cancel button labelled cancelText.
        /// </summary>
        IProgressDialog CreateWaitMessageBox(NLSmartString waitingInfoText, NLSmartString cancelText, CancelCallback cancelCallback);
        /// <summary>
        /// The floating box stays on screen after the call returns; the caller keeps the returned
        /// object to manage it.
        /// </summary>
        IFloatingMessageBox ShowFloatingMessageBox(NLSmartString statusText);
        /// <summary>
        /// bClickable decides whether the floating box reacts to clicks.
        /// </summary>
        IFloatingMessageBox ShowFloatingMessageBox(NLSmartString statusText, bool bClickable);

        /// <summary>
        /// Hides the on-screen keyboard.
        /// </summary>
        void KillKeyboard();
        /// <summary>
        /// Pen widths are in pixels, chosen by the map use given in eType.
        /// </summary>
        int  GetMapPenWidth(UIMapPenWidth eType);

        /// <summary>
        /// The default data folder as a translatable string.
        /// </summary>
        NLSmartString DefaultDataDirectory  { get; }
        /// <summary>
        /// Each "On" flag enables blinking; the matching "Now" flag holds the current blink phase,
        /// switched on and off while blinking is enabled.
        /// </summary>
        bool BlinkGpsOutOfToleranceOn       { get; set; }
        bool BlinkGpsOutOfToleranceNow      { get; set; }
        bool BlinkActivePlusFreezingModeOn  { get; set; }
        bool BlinkActivePlusFreezingModeNow { get; set; }
        /// <summary>
        /// Copies the screen into snapShotBuffer; the return value tells whether the snapshot was
        /// taken.
        /// </summary>
        bool TakeSnapshot(ref NLSmartBitmap snapShotBuffer);
        /// <summary>
        /// Paths of removable storage currently seen, possibly empty.
        /// </summary>
        List<string> GetRemovablePaths();

        /// <summary>
        /// True when the display is taller than wide, so layouts can pick a portrait arrangement.
        /// </summary>
        bool IsPortrait { get; }
        #endregion
	}
}
