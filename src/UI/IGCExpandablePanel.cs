using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A control that can be opened and closed with the contents to be hidden and shown.
    /// Also it can becomes inactive.
    /// </summary>
    public interface IGCExpandablePanel : IGCUIControl
    {
        /// <summary>
        /// Whether the content is currently visible or not.
        /// </summary>
        bool IsActive
        {
            // True while the content is shown; Activate and Deactivate change this state.
            get;
        }

        /// <summary>
        /// Determines whether this instance is openable.
        /// </summary>
        /// <value><c>true</c> if this instance is openable; otherwise, <c>false</c>.</value>
        bool IsOpenable
        {
            // Tells whether the panel may be opened at all, as distinct from whether it is open
            // now.
            get;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is opened.
        /// </summary>
        /// <value><c>true</c> if this instance is opened; otherwise, <c>false</c>.</value>
        bool IsOpened
        {
            // Tells whether the panel is open now; Open and Close change it.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the data in the panel is validated.
        /// </summary>
        /// <value><c>true</c> if this instance is data validated; otherwise, <c>false</c>.</value>
        bool IsDataValidated
        {
            // Marks whether the data in the panel has passed validation.
            get;
            // Setting this directly overrides whatever result the panel's own validation produced.
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [should always open].
        /// </summary>
        /// <value><c>true</c> if [should always open]; otherwise, <c>false</c>.</value>
        bool ShouldAlwaysOpen
        {
            // When true the panel is meant to stay open rather than follow the normal open and
            // close flow.
            get;
            // Set this before the panel is first shown so that it opens from the start.
            set;
        }

        /// <summary>
        /// Determines the next action to be taken when the panel valid data 
        /// event is triggered. 
        /// </summary>
        NextPanelActionType InitActionType
        {
            // Chooses the action that follows when the panel reports valid data; StartAction takes
            // the same kind of value.
            get;
            // Set this before the data can validate, because the choice is read when the
            // valid-data event fires.
            set;
        }

        /// <summary>
        /// Adds the indicated control to the panel.
        /// </summary>
        /// <param name="control">The control being added</param>
        void AddControl(IGCUIControl control);

        /// <summary>
        /// Adds the controlToInsert before existing control, 
        /// if there's no existing control, just insert it at first.
        /// </summary>
        /// <param name="controlToInsert">Control to insert.</param>
        /// <param name="existingControl">The existing control.</param>
        void AddControlBefore(IGCUIControl controlToInsert, IGCUIControl existingControl);

        /// <summary>
        /// Adds the controlToInsert after existing control, 
        /// if there's no existing control, just insert it at last.
        /// </summary>
        /// <param name="controlToInsert">Control to insert.</param>
        /// <param name="existingControl">The existing control.</param>
        void AddControlAfter(IGCUIControl controlToInsert, IGCUIControl existingControl);

        /// <summary>
        /// Adds the table containing all the controls to add, the table dimension is controlled by GCGUIElement
        /// </summary>
        /// <param name="table">The description of every cell including rendered control.</param>
        /// <param name="guiFactory">The factory to construct the particular control.</param>
        void AddTable(GCGUIControlTable table, IGCUIFactory guiFactory);

        /// <summary>
        /// Removes the indicated control from the pane;.
        /// </summary>
        /// <param name="control">The control being removed.</param>
        void RemoveControl(IGCUIControl control);

        /// <summary>
        /// Remove the controls from the panel
        /// </summary>
        /// <param name="controls">Controls to be removed.</param>
        void RemoveControls(IEnumerable<IGCUIControl> controls);

        /// <summary>
        /// Removes all control added to the panel
        /// </summary>
        void RemoveAllControls();

        /// <summary>
        /// Gets the contained controls.
        /// </summary>
        IEnumerable<IGCUIControl> GetControls();
        #region 设置唯一显示在屏幕上的label(SetMainControl有两个重载版本，对应的行为不同)
        /// <summary>
        /// Sets the displayed text on the screen.
        /// Before calling this function this instance must be added to the GC form.
        /// </summary>
        /// <param name="control">The panel contains the control to be displayed.</param>
        /// <param name="bInitialFocusOnMainControl">To set or not to set the initial focus on main control</param>
        void SetMainControl(IGCUIControl control, bool bInitialFocusOnMainControl);
        /// <summary>
        /// Sets the displayed text on the screen.
        /// Before calling this function this instance must be added to the GC form.
        /// </summary>
        /// <param name="control">The panel contains the control to be displayed.</param>
        /// <param name="bInitialFocusOnMainControl">To set or not to set the initial focus on main control</param>
        /// <param name="iMarginRow">Number of row used as the top margin.</param>
        void SetMainControl(IGCUIControl control, bool bInitialFocusOnMainControl, int iMarginRow);
        #endregion
        /// <summary>
        /// Sets the focus to main control.
        /// </summary>
        void SetFocusToMainControl();

        /// <summary>
        /// Gets or sets a value indicating whether [should hide title].
        /// </summary>
        /// <value><c>true</c> if [should hide title]; otherwise, <c>false</c>.</value>
        bool ShouldHideTitle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is tall panel.
        /// </summary>
        /// <value><c>true</c> if this instance is tall panel; otherwise, <c>false</c>.</value>
        bool IsTallPanel { set;}

        /// <summary>
        /// Activates the panel.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivates the panel.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Opens the panel.
        /// </summary>
        void Open();

        /// <summary>
        /// Closes the panel.
        /// </summary>
        void Close();

        /// <summary>
        /// Reenables the panel.
        /// </summary>
        void Reenable();

        /// <summary>
        /// Starts the action.
        /// </summary>
        /// <param name="eActionType">Type of the action.</param>
        void StartAction(NextPanelActionType eActionType);        

        /// <summary>
        /// Sets the initial focus.
        /// </summary>
        void SetInitialFocus();

        /// <summary>
        /// Occurs when [right function key pressed].
        /// </summary>
        event EventHandler RightFunctionKeyPressed;        
    }
}
