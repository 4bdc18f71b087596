using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Base class of workflow task use implemented from IWorkflowTask interface
    /// </summary>
    public abstract class MapBasedWorkflowTask : WorkflowPanelTask
    {
        public const string REF_LINE_ALIGNMENT = "RefLine";
        public const string STAKEOUT_ALIGNMENT = "Stakeout";
        public const string COGO_ALIGNMENT = "CogoLine";
        public const string INSPECTION_ALIGNMENT = "Inspection";

        /// <summary>
        /// Map panel control object implementation interface from IGCPanelMapControl
        /// </summary>
        protected IGCPanelMapControl m_mapControl;

        /// <summary>
        /// MapManager object implementation interface from IGCMapManage
        /// </summary>
        protected IGCMapManager m_mapManager;

        /// <summary>
        /// Panel object implementation interface from IGCExpandablePanel
        /// </summary>
        protected IGCExpandablePanel m_panel;

        /// <summary>
        /// Flag to indicate whether the PlanMap has been initialized
        /// </summary>
        protected bool IsMapInitialized
        {
            get { return isMapInitialized; }
        }
        private bool isMapInitialized = false;

        /// <summary>
        /// Flag to indicate whether initial focus is on the Map
        /// </summary>
        private bool initialFocusOnMap = false;

        /// <summary>
        /// Flag to indicate whether initial focus is on the Map. Default value is false
        /// </summary>
        protected bool InitialFocusOnMap { get => initialFocusOnMap; set => initialFocusOnMap = value; }

        /// <summary>
        /// Flag to indicate whether to initialize PlanMap in 3D mode. Default value is false
        /// </summary>
        protected virtual bool Is3DView
        {
            get { return false; }
        }

        /// <summary>
        /// Value to indicate which map mode to initialize. Default is PlanViewMode
        /// </summary>
        protected virtual eMapViewMode InitMapMode
        {
            get { return eMapViewMode.PlanViewMode; }
        }

        /// <summary>
        /// Get the current map control
        /// </summary>
        protected IGCPanelMapControl CurrentMapControl
        {
            get { return this.m_mapControl; }
        }

        /// <summary>
        /// Get the map manager object
        /// </summary>
        protected IGCMapManager MapManager
        {
            get { return (this.m_mapControl == null) ? null : this.m_mapManager; }
        }

        /// <summary>
        /// Get the current map object
        /// </summary>
        protected IGCMap CurrentMap
        {
            get { return (this.m_mapControl == null) ? null : this.m_mapControl.Map; }
        }

        /// <summary>
        /// Search radius in planmap for search point/line
        /// </summary>
        public virtual double SearchRadius
        {
            get
            {
                double radius;

                if (string.Compare(UIFactory.Application.PlatformInternalName, PIN.WindowsCE) == 0)
                    radius = CurrentMapControl.DeviceDistanceToView(30);
                else
                    radius = CurrentMapControl.DeviceDistanceToView(24);

                return radius;
            }
        }

        /// <summary>
        /// Control tap and hold 
        /// </summary>
        public virtual bool ShouldEnableTapAndHold
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// UIFactory
        /// </summary>
        protected IGCUIFactory m_uiFactory = null;
        
        /// <summary>
        /// Constructor of the MapBasedWorkflowTask
        /// </summary>
        /// <param name="args">The argument from workflow manager</param>
        public MapBasedWorkflowTask(IWorkflowArgs args) : base(args)
        {
            this.m_mapControl = null;
            this.isMapInitialized = (false);
            this.initialFocusOnMap = (false);
        }

        /// <summary>
        /// Indicate whether the panel has ZoomToHere Button
        /// </summary>
        /// <returns></returns>
        protected virtual bool HasZoomToHereButton()
        {
            return true;
        }

        /// <summary>
        /// Indicate whether the panel has XSection Button
        /// </summary>
        /// <returns></returns>
        protected virtual bool HasXSectionButton()
        {
            return false;
        }

        /// <summary>
        /// Indicate whether the panel has VProfile Button
        /// </summary>
        /// <returns></returns>
        protected virtual bool HasVProfileButton()
        {
            return false;
        }

        /// <summary>
        /// Display the configuration dialog of the map manager
        /// </summary>
        protected void displayMapConfiguration()
        {
            if (m_mapManager.GetPlanMap() == null)
                return;
            IWorkflow mapOptionsWorkflow = WorkflowManager.Instance.CreateWorkflow(WORKFLOW_TYPE.MAP_OPTIONS_WORKFLOW);
            mapOptionsWorkflow.Args.SetData(WorkflowArgKeys.MAP, m_mapManager.GetPlanMap());
            mapOptionsWorkflow.Args.SetData(WorkflowArgKeys.OPTIONS, null);
            ExecuteWorkflow(mapOptionsWorkflow);
            mapOptionsWorkflow.Args.SetData(WorkflowArgKeys.MAP, null);
            mapOptionsWorkflow.Args.SetData(WorkflowArgKeys.OPTIONS, null);
        }
        
        /// <summary>
        /// Control tap hold logic
        /// </summary>
        /// <param name="tapLoc">tapLoc</param>
        protected virtual void OnTapAndHold(NLLocation tapLoc)
        {
        }

        /// <summary>
        /// Should refresh be delay until end of tasks OnUpdatePlanObject
        /// </summary>
        protected virtual bool DelayRefresh
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Create the panel with map control and linked to certain control event callback
        /// </summary>
        /// <param name="panel">panel object</param>
        /// <param name="UIFactory">UIFactory object</param>
        /// <returns>Successfully or not</returns>
        protected override bool OnCreatePanel(IGCExpandablePanel panel, IGCUIFactory UIFactory)
        {
            this.m_uiFactory = UIFactory;
            bool boolOK = false;
            this.isMapInitialized = false;

            m_panel = panel;
            m_mapManager = UIFactory.GetMapManager();

            bool is3DMapView = Is3DView;
            if (is3DMapView)
            {
                m_mapControl = UIFactory.CreatePanel3DMapControl(UIFactory.Application.CreatePlatform3DViewPanel());
            }
            else
            {
                m_mapControl = UIFactory.CreatePanelMapControl(HasZoomToHereButton(), HasXSectionButton(), HasVProfileButton());

                m_mapControl.MapFrame.mapSettingHandler = new Action(displayMapConfiguration);
                if (ShouldEnableTapAndHold && InitMapMode == eMapViewMode.PlanViewMode)
                    m_mapControl.MapFrame.tapAndHoldActionHandler = new Action<NLLocation>(this.OnTapAndHold);
                m_mapControl.Map = m_mapManager.GetMap(InitMapMode);
            }

            panel.AddControl(m_mapControl);

            panel.SetMainControl(m_mapControl, InitialFocusOnMap);

            OnInitMap(m_mapControl.Map);
            m_mapControl.mousePositionUpdateHandler += new MousePositionUpdateEventHandler((sender, e) => this.OnMousePositionUpdate(e));
            m_mapControl.KeyDownActions += this.OnKeyUP;
            isMapInitialized = true;
            boolOK = true;

            return boolOK;
        }

        /// <summary>
        /// Destroy the panel object 
        /// </summary>
        protected override void OnDestroyPanel()
        {
            if (m_panel != null)
            {
                this.m_mapManager.GetMap(eMapViewMode.PlanViewMode).GetTemporaryDB().RemoveAllTempObjects();
                this.m_mapManager.GetMap(eMapViewMode.XSectionViewMode).GetTemporaryDB().RemoveAllTempObjects();
                this.m_mapManager.GetMap(eMapViewMode.VProfileViewMode).GetTemporaryDB().RemoveAllTempObjects();
                this.m_mapManager.GetMap(eMapViewMode.FlattenedViewMode).GetTemporaryDB().RemoveAllTempObjects();
                this.m_mapManager.GetPlanMap().SetAlignmentShape(null, null);
                this.m_mapManager.GetXSectionMap().SetAlignmentShape(null);
                this.m_mapManager.GetXSectionMap().SetAlignmentTangentPoints(null);
                this.m_mapManager.GetXSectionMap().SetXSection(null);
                this.m_mapControl.KeyDownActions -= this.OnKeyUP;
            }
            this.m_panel = null;
            this.m_mapControl = null;
            this.m_mapManager = null;
            this.m_uiFactory = null;
        }

        /// <summary>
        /// Invoked when the panel is map be initialized
        /// </summary>
        /// <param name="map">Map to be initialized</param>
        protected virtual void OnInitMap(IGCMap map)
        {
        }

        /// <summary>
        /// Invoked when there is a map position input
        /// </summary>
        /// <param name="loc">Map position coordinate</param>
        /// <param name="Handled">Mark the event is been handled or not</param>
        protected virtual void OnNewMapPosition(NLLocation loc, ref bool Handled)
        {
        }

        /// <summary>
        /// Invoked when there is a map point input
        /// </summary>
        /// <param name="point">Map point input </param>
        /// <param name="Handled">Mark the event is been handled or not</param>
        protected virtual void OnNewMapPoint(Point point, ref bool Handled)
        {
        }

        /// <summary>
        /// Activate the button of switch view follow a map
        /// </summary>
        protected void EnableSwitchView()
        {
            this.m_mapControl.ShouldShowSwitchViewButton = true;
            this.m_mapControl.SetSwitchViewButton(this.InitMapMode == eMapViewMode.PlanViewMode);
            this.m_mapControl.SwitchViewButtonHandler = new Func<bool>(this.SwitchView);
        }

        /// <summary>
        /// Deactivate the button of switch view and return to the plan map
        /// </summary>
        protected void DisableSwitchView()
        {
            this.m_mapControl.ShouldShowSwitchViewButton = false;
            this.m_mapControl.SwitchViewButtonHandler = null;
            if (this.m_mapControl.Map != this.m_mapManager.GetPlanMap())
                this.SwitchView();
        }

        /// <summary>
        /// Switch workflow task to a different map
        /// </summary>
        /// <returns>Successfully or Not</returns>
        private bool SwitchView()
        {
            bool boolOK = false;

            if (this.m_mapControl.MapFrame != null)
            {
                if (this.m_mapControl.Map == this.m_mapManager.GetPlanMap())
                {
                    this.m_mapControl.SetSwitchViewButton(false);
                    this.m_mapControl.MapFrame.ChangeToMap(HasXSectionButton() ? this.m_mapManager.GetXSectionMap() : this.m_mapManager.GetVProfileMap());
                    this.m_mapControl.Map.ZoomFull();
                }
                else
                {
                    this.m_mapControl.SetSwitchViewButton(true);
                    this.m_mapControl.MapFrame.ChangeToMap(this.m_mapManager.GetPlanMap());
                }

                this.m_mapControl.Map.Redraw();
                OnUpdate(this.CurrentMap.MapMode);

                boolOK = true;
            }

            return boolOK;
        }

        /// <summary>
        /// Set initial extents for map control
        /// </summary>
        /// <param name="extents">Extents to be set</param>
        protected void SetMapInitExtents(NLExtents extents)
        {
            this.m_mapControl.SetMapInitExtents(extents);
        }
        
        /// <summary>
        /// Internal event handler of mouse position updating
        /// </summary>
        /// <param name="e">e</param>
        private void OnMousePositionUpdate(MousePositionUpdateEventArgs e)
        {
            bool handled = e.Handled;
            this.OnNewMapPosition(e.MouseLocation, ref handled);
            this.OnNewMapPoint(e.MousePoint, ref handled);
            e.Handled = handled;
        }
        
        /// <summary>
        /// Refresh map by re-display temporary objects in the map temporary db
        /// </summary>
        /// <param name="mapViewMode">mapViewMode to be refreshed</param>
        private void OnUpdate(eMapViewMode mapViewMode)
        {
            if (this.m_mapControl == null)
            {
                return;
            }
            OnUpdatePlanObjectsDelegate call = this.GetUpdateDelegate(mapViewMode);
            if (call != null)
            {
                IMapTemporaryDB temporaryDB = this.m_mapManager.GetMap(mapViewMode).GetTemporaryDB();
                temporaryDB.RemoveAllTempObjects();

                call(temporaryDB);

                if (isMapInitialized)
                    this.m_mapManager.GetMap(mapViewMode).RedrawTemporaryObjects(new Rectangle(), true);
            }
        }

        /// <summary>
        /// Search the delgate to decide which map view mode to be refreshed
        /// </summary>
        /// <param name="mapViewMode">mapViewMode input</param>
        /// <returns>delgate</returns>
        private OnUpdatePlanObjectsDelegate GetUpdateDelegate(eMapViewMode mapViewMode)
        {
            switch (mapViewMode)
            {
              case eMapViewMode.PlanViewMode:
                return new OnUpdatePlanObjectsDelegate(this.OnUpdatePlanObjects);

              case eMapViewMode.XSectionViewMode:
                return new OnUpdatePlanObjectsDelegate(this.OnUpdateXSectionObjects);

              case eMapViewMode.VProfileViewMode:
                return new OnUpdatePlanObjectsDelegate(this.OnUpdateVProfileObjects);
          
              case eMapViewMode.FlattenedViewMode:
                return new OnUpdatePlanObjectsDelegate(this.OnUpdateFlatternedObjects);

              default:
                return null;
          }
        }
        
        /// <summary>
        /// Set a map alignment 
        /// </summary>
        /// <param name="id">Alignment reference id</param>
        /// <param name="line">alignment line</param>
        /// <param name="listOfTangentStationPoints">Tangent segments</param>
        /// <param name="listOfXSectionLines">listOfXSectionLines</param>
        protected virtual void SetMapAlignment(string id, SCS900Polyline line,
            Dictionary<StationPoint, AlignmentPointType> listOfTangentStationPoints, List<SCS900Polyline> listOfXSectionLines)
        {
            if (m_mapManager == null)
                return;

            m_mapManager.GetPlanMap().SetAlignmentShape(id, line);
            if (listOfTangentStationPoints != null)
            {
                m_mapManager.GetPlanMap().SetAlignmentTangentPoints(id, listOfTangentStationPoints);
            }
            if (listOfXSectionLines != null)
            {
                m_mapManager.GetPlanMap().SetAlignmentCrossSectionLines(id, listOfXSectionLines);
            }
        }

        /// <summary>
        /// Set X Section Map Alignment 
        /// </summary>
        /// <param name="line">alignment line</param>
        /// <param name="listOfTangentStationPoints">Tangent segments</param>
        protected void SetXSectionMapAlignment(SCS900Polyline line,
            Dictionary<StationPoint, AlignmentPointType> listOfTangentStationPoints)
        {
            m_mapManager.GetXSectionMap().SetAlignmentShape(line);
            if (listOfTangentStationPoints != null)
            {
                m_mapManager.GetXSectionMap().SetAlignmentTangentPoints(listOfTangentStationPoints);
            }
        }

        /// <summary>
        /// Refresh map plan by re-display temporary objects in the map temporary db
        /// </summary>
        protected void UpdatePlanObjects()
        {
            OnUpdate(eMapViewMode.PlanViewMode);
        }
        
        /// <summary>
        /// Refresh XSection Map by re-display temporary objects in the map temporary db
        /// </summary>
        protected void UpdateXSectionObjects()
        {
            OnUpdate(eMapViewMode.XSectionViewMode);
        }

        /// <summary>
        /// Refresh VProfile Map by re-display temporary objects in the map temporary db
        /// </summary>
        protected void UpdateVProfileObjects()
        {
            OnUpdate(eMapViewMode.VProfileViewMode);
        }

        /// <summary>
        /// Refresh Flternned Map by re-display temporary objects in the map temporary db
        /// </summary>
        protected void UpdateFlatternedObjects()
        {
            OnUpdate(eMapViewMode.FlattenedViewMode);
        }

        /// <summary>
        /// Invoked when the time to refresh plan map by re-display temporary objects in the map temporary db
        /// </summary>
        /// <param name="mapTempDB">Map temporary db object</param>
        protected virtual void OnUpdatePlanObjects(IMapTemporaryDB mapTempDB)
        {
        }

        /// <summary>
        /// Invoked when the time to refresh XSection map by re-display temporary objects in the map temporary db
        /// </summary>
        /// <param name="mapTempDB">Map temporary db object</param>
        protected virtual void OnUpdateXSectionObjects(IMapTemporaryDB mapTempDB)
        {
        }
        
        /// <summary>
        /// Invoked when the time to refresh VProfile map by re-display temporary objects in the map temporary db
        /// </summary>
        /// <param name="mapTempDB">Map temporary db object</param>
        protected virtual void OnUpdateVProfileObjects(IMapTemporaryDB mapTempDB)
        {
        }

        /// <summary>
        /// Invoked when the time to refresh flatterned map by re-display temporary objects in the map temporary db
        /// </summary>
        /// <param name="mapTempDB">Map temporary db object</param>
        protected virtual void OnUpdateFlatternedObjects(IMapTemporaryDB mapTempDB)
        {
        }

        /// <summary>
        /// Control the KeyPlus
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnKeyPlus(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the KeyMinus
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnKeyMinus(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the LeftButton
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnLeftButton(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the RightButton
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnRightButton(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the CtrlLPressed
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnCtrlLPressed(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the CtrlKPressed
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnCtrlKPressed(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Control the CtrlGPressed
        /// </summary>
        /// <param name="e">KeyEventArgs e</param>
        protected virtual void OnCtrlGPressed(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Internal event handler to Control the KeyUp
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnKeyUP(object sender, KeyEventArgs e)
        {
            if (e.Handled)
                return;

            if (e.KeyCode == Keys.Add)
            {
                this.OnKeyPlus(e);
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                this.OnKeyMinus(e); 
            }
            else if (e.KeyCode == Keys.Left)
            {
                this.OnLeftButton(e);
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.OnRightButton(e);
            }
            else if (e.Control && e.KeyCode == Keys.L)
            {
                this.OnCtrlLPressed(e);
            }
            else if (e.Control && e.KeyCode == Keys.K)
            {
                this.OnCtrlKPressed(e);
            }
            else if (e.Control && e.KeyCode == Keys.G)
            {
                this.OnCtrlGPressed(e);
            }
        }

        /// <summary>
        /// Add a select point based on the location and color to a temporary db 
        /// </summary>
        /// <param name="loc">Point location to be added</param>
        /// <param name="color">Adding point colo</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddSelectedPointToMap(NLLocation loc, Color color, IMapTemporaryDB mapTempDB)
        {
            MapPoint mapPoint = new MapPoint();
            mapPoint.Location = loc;
            mapPoint.SelectFlag = true;
            mapPoint.Color = color;
            mapPoint.SelectedWidth = 3;
            mapPoint.PointWidth = 3;
            mapTempDB.AddTempObject(mapPoint);
        }

        /// <summary>
        /// Add a select point based on the location, color and the point name to a temporary db 
        /// </summary>
        /// <param name="loc">Point location to be added</param>
        /// <param name="color">Adding point colo</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddSelectedPointToMap(NLLocation loc, Color color, string name, IMapTemporaryDB mapTempDB)
        {
            MapPoint mapPoint = new MapPoint();

            mapPoint.Location = loc;
            mapPoint.SelectFlag = true;
            mapPoint.Color = color;
            mapPoint.Name = name;
            mapPoint.SelectedWidth = 3;
            mapPoint.PointWidth = 3;
            mapTempDB.AddTempObject(mapPoint);
        }

        /// <summary>
        /// Add a point based on the location and color to a temporary db 
        /// </summary>
        /// <param name="loc">Line location to be added</param>
        /// <param name="color">Adding line color</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddPointToMap(NLLocation loc, Color color, IMapTemporaryDB mapTempDB)
        {
            if (loc == null) return;
            MapPoint mapPoint = new MapPoint();
            mapPoint.Location = loc;
            mapPoint.Color = color;
            mapPoint.PointWidth = 2;
            mapTempDB.AddTempObject(mapPoint);
        }

        /// <summary>
        /// Add a line based on the location, color to a temporary db 
        /// </summary>
        /// <param name="loc1">Start point of the line</param>
        /// <param name="loc2">End point of the line</param>
        /// <param name="color">Adding line color</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddLineToMap(NLLocation loc1, NLLocation loc2, Color color, IMapTemporaryDB mapTempDB)
        {
            MapLine mapLine = new MapLine();
            mapLine.Location1 = loc1;
            mapLine.Location2 = loc2;
            mapLine.Color = color;
            mapTempDB.AddTempObject(mapLine);
        }

        /// <summary>
        /// Add a dotted line based to a temporary db 
        /// </summary>
        /// <param name="loc1">Start point of the line</param>
        /// <param name="loc2">End point of the line</param>
        /// <param name="color">Line color</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddDottedLineToMap(NLLocation loc1, NLLocation loc2, Color color, IMapTemporaryDB mapTempDB)
        {
            MapLine mapLine = new MapLine();
            mapLine.Location1 = loc1;
            mapLine.Location2 = loc2;
            mapLine.Color = color;
            mapLine.DashStyle = DashStyle.Dash;
            mapTempDB.AddTempObject(mapLine);
        }

        /// <summary>
        /// Add a infinite line based on the location, color and azimuth to a temporary db 
        /// </summary>
        /// <param name="loc1">Start point of the line</param>
        /// <param name="dAzimuth">Azimith to determine the line</param>
        /// <param name="color">Adding line color</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddLineToMap(NLLocation loc1, double dAzimuth, Color color, IMapTemporaryDB mapTempDB)
        {
            MapInfiniteLine mapLine = new MapInfiniteLine();
            mapLine.StartLocation = loc1;
            mapLine.Azimuth = dAzimuth;
            mapLine.Color = color;
            mapTempDB.AddTempObject(mapLine);
        }

        /// <summary>
        /// Add a line bsed the line in the shape object with a certain color to a temporary db 
        /// </summary>
        /// <param name="line">Line to be added</param>
        /// <param name="color">Adding line color</param>
        /// <param name="mapTempDB">Map temporary db object to be added</param>
        protected void AddSelectedLineToMap(IGCPolyline line, Color color, IMapTemporaryDB mapTempDB)
        {
            for (int i = 0; i < line.PointCount; i++)
            {
                if (i == 0) continue;
                MapLine mapLine = new MapLine();
                mapLine.Location1 = ((INLPointLocation)((IGCReadonlyPolyline)line).GetPoint(i - 1)).Location;
                mapLine.Location2 = ((INLPointLocation)((IGCReadonlyPolyline)line).GetPoint(i)).Location;
                mapLine.SelectFlag = true;
                mapLine.Color = color;
                mapLine.LineWidth = 3;
                mapTempDB.AddTempObject(mapLine);
            }
        }

        /// <summary>
        /// Re-initialize the current map and refresh its temporary objects
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnRefreshPanel(object sender, EventArgs e)
        {
            if (this.m_mapControl == null)
                return;
            this.OnInitMap(this.m_mapControl.Map);
            if (CurrentMap == null)
                return;
            OnUpdate(this.CurrentMap.MapMode);
        }

        /// <summary>
        /// Must invoke in panel thread 
        /// </summary>
        internal virtual void BeginRefreshPanel()
        {
            SafeInvoker.BeginInvoke(new EventHandler(this.OnRefreshPanel));
        }
        
        /// <summary>
        /// Called when panel control is updated, e.g. panel refresh
        /// </summary>
        protected sealed override void OnUpdateOpenedTaskPanel()
        {
            if (this.m_panel == null)
                return;
            this.BeginRefreshPanel();
        }
        
        /// <summary>
        /// Initialize a enumerator of points from the map location
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="pointTypes">Point types in ENUM</param>
        /// <param name="shapeObjectDB">Shape object database</param>
        /// <returns>Point enumerator</returns>
        protected IEnumerator<IGCPoint> GetPointEnumeratorFromLoc(NLLocation loc, uint pointTypes, IShapeObjectDB shapeObjectDB)
        {
            return shapeObjectDB.SelectPoints(loc.x, loc.y, SearchRadius, pointTypes).GetEnumerator();
        }

        /// <summary>
        /// Get next closet single point from location
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="pointTypes">Point types in ENUM</param>
        /// <param name="shapeObjectDB">Shape object database</param>
        /// <returns>Closet point within the radius of the location</returns>
        protected IGCPoint SelectPointFromLoc(NLLocation loc, uint pointTypes, IShapeObjectDB shapeObjectDB)
        {
            IGCSimpleChoiceDialog newSimpleChoiceDialog = null;

            IEnumerator<IGCPoint> enumerator = GetPointEnumeratorFromLoc(loc, pointTypes, shapeObjectDB);

            List<IGCPoint> dListOfChoices = new List<IGCPoint>(20);
            while (enumerator.MoveNext())
            {
                dListOfChoices.Add(OfficeTempControlPoint.ConverterPointToOfficeTempPointIfNeeded(enumerator.Current));
            }
            if (dListOfChoices.Count < 1)
                return null;

            IGCPoint result = dListOfChoices[0];
            if (dListOfChoices.Count > 1)
            {
                newSimpleChoiceDialog = UIFactory.CreateSimpleChoiceDialog();
                foreach (IGCPoint igcpoint in dListOfChoices)
                {
                    newSimpleChoiceDialog.AddChoiceWithLabel(igcpoint, 
                        SCS900Strings.Lbl_PointWithElevationFormat(
                            NLSmartString.FromFixedText(igcpoint.Name),
                            TELMELIX.Framework.Converter.Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION).ToString(igcpoint.Location.z)));
                }

                newSimpleChoiceDialog.ShowDialog(UIFactory.GetActiveForm().WinForm);
                if (newSimpleChoiceDialog.Choice is OfficeTempControlPoint)
                {
                    result = ((OfficeTempControlPoint)newSimpleChoiceDialog.Choice).Point;
                }
                else
                {
                    result = (newSimpleChoiceDialog.Choice as IGCPoint);
                }
            }
            return result;
        }

        /// <summary>
        /// Get point selection from the list
        /// </summary>
        /// <param name="pointTypes">Point types in ENUM</param>
        /// <returns>Point selected</returns>
        protected IGCPoint SelectPointFromList(uint pointTypes)
        {
            IWorkflow workflow = WorkflowManager.Instance.CreateWorkflow(WORKFLOW_TYPE.SELECT_POINT_FROM_LIST_WORKFLOW);
            workflow.Args.SetData(SelectPointListItemWorkflowArgs.POINT_TYPES, pointTypes);
            if (!ExecuteWorkflow(workflow))
            {
                return null;
            }
            return (workflow.Args.GetData(SelectPointListItemWorkflowArgs.SELECTED_POINT) as IGCPoint);
        }

        /// <summary>
        /// Initialize a enumerator of polylines from the map location
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="lineTypes">Polyline types in ENUM</param>
        /// <param name="shapeObjectDB">Shape object database</param>
        /// <returns>polyline enumerator</returns>
        protected IEnumerator<IGCPolyline> GetPolylineEnumeratorFromLoc(NLLocation loc, uint lineTypes, IShapeObjectDB shapeObjectDB)
        {
            IGCAlignmentBasedMap igcalignmentBasedMap = CurrentMap as IGCAlignmentBasedMap;
            if (igcalignmentBasedMap != null)
                return igcalignmentBasedMap.SelectLinesOnMap(loc.x, loc.y, SearchRadius, lineTypes).GetEnumerator();
            return shapeObjectDB.SelectPolylines(loc.x, loc.y, SearchRadius, lineTypes).GetEnumerator();
        }
        
        /// <summary>
        /// Get next closet single polyline from location
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="lineTypes">Polyline types in ENUM</param>
        /// <param name="shapeObjectDB">Shape object database</param>
        /// <returns>Closet polyline within the radius of the location</returns>
        protected IGCPolyline SelectPolylinesFromLoc(NLLocation loc, uint lineTypes, IShapeObjectDB shapeObjectDB)
        {
            IGCSimpleChoiceDialog newSimpleChoiceDialog = null;

            IEnumerator<IGCPolyline> enumerator = GetPolylineEnumeratorFromLoc(loc, lineTypes, shapeObjectDB);

            List<IGCPolyline> dListOfChoices = new List<IGCPolyline>(20);
            while (enumerator.MoveNext())
            {
                dListOfChoices.Add(enumerator.Current);
            }
            if (dListOfChoices.Count < 1)
                return null;

            IGCPolyline result = dListOfChoices[0];
            if (dListOfChoices.Count > 1)
            {
                newSimpleChoiceDialog = UIFactory.CreateSimpleChoiceDialog();
                foreach (IGCPolyline igcpolyline in dListOfChoices)
                {
                    newSimpleChoiceDialog.AddChoice(igcpolyline);
                }
                newSimpleChoiceDialog.ShowDialog(UIFactory.GetActiveForm().WinForm);
                result = (IGCPolyline)newSimpleChoiceDialog.Choice;
            }
            return result;
        }
        
        /// <summary>
        /// Get next closet single road from location
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="shapeObjectDB">Shape object database</param>
        /// <returns>Closet road within the radius of the location</returns>
        protected IGCPolyline SelectRoadFromLoc(NLLocation loc, IShapeObjectDB shapeObjectDB)
        {
            IGCSimpleChoiceDialog igcsimpleChoiceDialog = null;
            IEnumerator<IGCPolyline> enumerator = GetPolylineEnumeratorFromLoc(loc, uint.MaxValue, shapeObjectDB);
            List<IGCPolyline> list = new List<IGCPolyline>(20);
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Type == PolylineType.Road)
                    list.Add(enumerator.Current);
            }
            if (list.Count < 1)
                return null;

            IGCPolyline igcpolyline = list[0];
            if (list.Count > 1)
            {
                igcsimpleChoiceDialog = UIFactory.CreateSimpleChoiceDialog();
                foreach (IGCPolyline igcpolyline2 in list)
                {
                    igcsimpleChoiceDialog.AddChoice(igcpolyline2);
                }
                igcsimpleChoiceDialog.ShowDialog(UIFactory.GetActiveForm().WinForm);
                igcpolyline = (IGCPolyline)igcsimpleChoiceDialog.Choice;
            }
            return igcpolyline;
        }

        /// <summary>
        /// Get the closest segment to the location from a polyline
        /// </summary>
        /// <param name="loc">Map location</param>
        /// <param name="polyline">Polyline</param>
        /// <returns>Closest segment object</returns>
        protected IGCSegment GetClosestSegment(NLLocation loc, IGCPolyline polyline)
        {
            double d = double.MaxValue;
            int index = 0;
            IGCSegment result = null;
            if (loc != null && polyline != null)
            {
                result = null;
                while (index < ((IGCReadonlyPolyline)polyline).SegmentCount)
                {
                    IGCSegment segment = ((IGCReadonlyPolyline)polyline).GetSegment(index);
                    double num = segment.DistanceFrom(loc);

                    if (!(num >= d))
                    {
                        d = num;
                        result = segment;
                    }
                    index++;
                }
            }
            return result;
        }

        private delegate void OnUpdatePlanObjectsDelegate(IMapTemporaryDB mapTempDB);
    }
}
