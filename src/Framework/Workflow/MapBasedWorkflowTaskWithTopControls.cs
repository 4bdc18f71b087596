using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{

    public abstract class MapBasedWorkflowTaskWithTopControls : MapBasedWorkflowTask
    {
        private IGCUIFactory uiFactory;

        private List<IGCCompoundControl> topControls;

        public MapBasedWorkflowTaskWithTopControls(IWorkflowArgs args)
            : base(args)
        {

            topControls = new List<IGCCompoundControl>();

            topControlsVisible = false;
        }

        /// <summary>
        /// Gets the number of top controls to create.  Valid values are from 1 through 3.  Use TopControlType
        /// for indexing.
        /// </summary>
        protected abstract int NumberOfTopControls { get; }

        /// <summary>
        /// Called during initialization of the panel.  Derived classes should override this method to add
        /// any controls they need.
        /// </summary>
        protected abstract void OnInit();

        /// <summary>
        /// Called when the panel is destroyed.  Derived classes should override this method to perform any
        /// cleanup.
        /// </summary>
        protected abstract void OnDestroy();

        /// <summary>
        /// Called when the "Cancel" button is pressed by the user.  Derived classes should override this method to 
        /// perform any cleanup.
        /// </summary>
        protected abstract void OnCancel();

        private bool topControlsVisible { get; set; }

        /// <summary>
        /// Gets the UIFactory that was last used to update the top controls
        /// </summary>
        protected IGCUIFactory CurrentUIFactory => uiFactory;

        /// <summary>
        /// Called when the first top control is being updated.  Derived classes should override this method
        /// to add any controls they desire.
        /// </summary>
        /// <param name="topControl">Top control to populate</param>
        protected virtual void OnUpdateFirstTopControl(IGCCompoundControl topControl,
            IGCUIFactory UIFactory)
        { }

        /// <summary>
        /// Called when the second top control is being updated.  Derived classes should override this method
        /// to add any controls they desire.
        /// </summary>
        /// <param name="topControl">Top control to populate</param>
        protected virtual void OnUpdateSecondTopControl(IGCCompoundControl topControl,
            IGCUIFactory UIFactory)
        { }

        /// <summary>
        /// Called when the third top control is being updated.  Derived classes should override this method
        /// to add any controls they desire.
        /// </summary>
        /// <param name="topControl">Top control to populate</param>
        protected virtual void OnUpdateThirdTopControl(IGCCompoundControl topControl,
            IGCUIFactory UIFactory)
        { }

        /// <summary>
        /// True if the control is visible and is contained in one of the top controls.
        /// </summary>
        /// <param name="control">Control to check</param>
        /// <returns>True if the control is visible and is contained in one of the top controls</returns>
        protected bool IsTopControlVisible(IGCUIControl control)
        {
            if (control != null)
            {
                // A hidden control counts as not visible, even when it sits inside one of the
                // areas.
                if (!control.Visible)
                    return false;

                foreach (IGCCompoundControl topControl in topControls)
                {
                    if (topControl.ContainsControl(control))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method is used to refresh specific top controls based on the type.
        /// </summary>
        /// <param name="topControlTypes">List of TopControlType items indicating which controls to refresh.</param>
        protected void RefreshTopControls(params TopControlType[] topControlTypes)
        {
            if (topControlTypes == null)
                return;

            if (topControlTypes.Length <= 0)
                return;

            bool refreshPanel = false;
            foreach (TopControlType controlType in topControlTypes)
            {
                int i = (int)controlType;
                // Requested types at or past the declared count are skipped, so asking for a third
                // area on a one-area screen does nothing. The index comes from the raw
                // NumberOfTopControls, which OnCreatePanel clamps to 1 through 3, so the list
                // holds count entries.
                if (i >= NumberOfTopControls)
                    continue;

                // Save the height of the top control so we can check to see if it changed.
                int oldHeight = topControls[i].Height;

                // Forces the control to do I/O and reformat itself as necessary.
                topControls[i].RefreshDisplay();

                // Don't bother refreshing the panel if there is no need for it.
                if (oldHeight != topControls[i].Height)
                    refreshPanel = true;
            }

            // The panel is refreshed only when an area's height changed. A change in content at
            // the same height is drawn by the area itself.
            if (!refreshPanel)
                return;

            RefreshPanelDisplay();
        }

        /// <summary>
        /// This method is used to rebuild specific top controls based on the type.
        /// </summary>
        /// <param name="topControlTypes">List of TopControlType items indicating which controls to rebuild.</param>
        protected void UpdateTopControls(params TopControlType[] topControlTypes)
        {
            if (null == topControlTypes)
                return;

            if (topControlTypes.Length <= 0)
                return;

            foreach (TopControlType controlType in topControlTypes)
            {
                int i = (int)controlType;
                if (i >= NumberOfTopControls)
                    continue;

                // The area is rebuilt from scratch, so the OnUpdate overrides must add every
                // control each time.
                topControls[i].RemoveAllControls();

                switch (controlType)
                {
                    case TopControlType.First:
                        {
                            OnUpdateFirstTopControl(topControls[i], uiFactory);
                            break;
                        }
                    case TopControlType.Second:
                        {
                            OnUpdateSecondTopControl(topControls[i], uiFactory);
                            break;
                        }
                    case TopControlType.Third:
                        {
                            OnUpdateThirdTopControl(topControls[i], uiFactory);
                            break;
                        }
                }
            }

            if (!topControlsVisible)
                return;

            RefreshPanelDisplay();
        }

        /// <summary>
        /// Called when the panel is created.  Creates the top controls and makes a
        /// call to OnInit, which allows derived classes to populate the panel
        /// with the controls desired.
        /// </summary>
        /// <param name="panel">Panel that was created</param>
        /// <param name="UIFactory">UIFactory that may be used to help create controls on the panel</param>
        /// <returns>True if the panel should be created.  If False is returned the panel will be destroyed without 
        /// it being shown to the user.</returns>
        protected sealed override bool OnCreatePanel(IGCExpandablePanel panel, IGCUIFactory UIFactory)
        {
            // This is cleared before anything is rebuilt, so any UpdateTopControls call made from
            // OnInit or the first fill skips RefreshPanelDisplay while the panel is still being
            // assembled.
            topControlsVisible = false;

            topControls.Clear();

            uiFactory = UIFactory;

            // OnInit runs before the areas exist. Derived code in it that calls UpdateTopControls
            // or RefreshTopControls works on an empty list and would index out of range.
            OnInit();

            panel.ShouldHideTitle = true;

            // NumberOfTopControls is clamped to 1 through 3. For example, a value of 0 still
            // creates one area, and a value of 5 creates three.
            int count = NumberOfTopControls;
            if (count > 3)
                count = 3;
            else if (count < 1)
                count = 1;

            // Create the specified number of top control panels.
            for (int i = 0; i < count; i++)
            {
                IGCCompoundControl topControl = UIFactory.CreateCompoundControl();
                topControl.ShouldShowDivider = true;
                panel.AddControl(topControl);
                topControls.Add(topControl);

                // Each area is filled as soon as it is added. topControlsVisible is still false
                // here, so UpdateTopControls does not refresh the panel once per area. One refresh
                // happens later, through the base class.
                UpdateTopControls((TopControlType)i);
            }
            topControlsVisible = true;

            bool success = base.OnCreatePanel(panel, UIFactory);

            // With no active workflow the side toolbars are not restored, and the workflow buttons
            // are not updated.
            if (Pbw == null)
                return success;

            AddLeftbarsWithToolbars(Pbw.DisplayedMenus_Softkey);

            return success;
        }

        internal override void OnTaskResumed()
        {
            base.OnTaskResumed();
            // The side toolbars are cleared even when there is no active workflow, so a resumed
            // task without one shows no left toolbars.
            CurrentMapControl.RemoveAllLeftbars();

            if (Pbw == null)
                return;

            AddLeftbarsWithToolbars(Pbw.DisplayedMenus_Softkey);
        }

        protected sealed override void OnDestroyPanel()
        {
            // This runs when the panel is torn down before creation finished, so derived classes
            // can undo any partial setup.
            if (!PanelIsCreated)
                OnCancel();

            CurrentMapControl.RemoveAllLeftbars();

            OnDestroy();
            // The list is emptied after OnDestroy, so derived cleanup can still reach the areas
            // through IsTopControlVisible.
            topControls.Clear();
            base.OnDestroyPanel();
        }

        private void AddLeftbarsWithToolbars(IEnumerable<IToolbar> toolbars)
        {
            // The toolbars are added in reverse order, from the last to the first. ElementAt is
            // called again each time, so a lazy sequence is walked again on every pass.
            var iter = toolbars.Count() - 1;

            // Add the toolbars back
            while (iter >= 0)
            {
                IGCPanelMapControl map = CurrentMapControl;
                IToolbar toolbar = toolbars.ElementAt(iter);

                map.AddLeftbar(toolbar);

                iter--;
            }

            // Set the workflow buttons; only the buttons of this panel are pressed
            for (int index = 0; index < Pbw.AutoBindedControls.Count; index++)
            {
                var btnEntry = Pbw.AutoBindedControls.GetByIndex(index);
                var btn = btnEntry.Key;
                // The first value of each workflow entry is expected to be a System.Type. If it is
                // not, or if the list is empty, the next line throws.
                var type = btnEntry.Values[0] as System.Type;

                // This compares the exact type, so only buttons registered for this precise class
                // are pressed. A button registered for a base class is released.
                if (!type.Equals(GetType()))
                    btn.Pressed = false;
                else
                    btn.Pressed = true;
            }

            // Set the special buttons
            if (Pbw.ManualBindedControls != null)
            {
                foreach (System.Type type in Pbw.ManualBindedControls.Keys)
                {
                    // Only check the buttons meant for this task
                    if (type.IsAssignableFrom(GetType()) == false)
                        continue;

                    // Set the button
                    Pbw.ManualBindedControls[type].Pressed = true;
                }
            }
        }

        internal override void RestoreLeftbars()
        {
            CurrentMapControl.RemoveAllLeftbars();

            // Add the toolbars back
            AddLeftbarsWithToolbars(Pbw.DisplayedMenus_Softkey);
            // The toolbars are restored before the basket monitor is initialised.
            Pbw.InitBasketMonitor();
        }
    }
}
