using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public class WorkflowManager : IDisposable
    {
        /// <summary>
        /// Volatile so the double-checked lock below never hands out a reference before
        /// construction finishes.
        /// </summary>
        private static volatile WorkflowManager instance = null;
        private static object lockObj = new object();
        private Dictionary<WORKFLOW_TYPE, WorkflowBasicInfo> registeredWorkflows;    //key WORKFLOW_TYPE, value WorkflowBasicInfo
        private Dictionary<Type, BaseWorkflowArgs> registeredWorkflowArgs;           //key IWorkflowArgs type, value related IWorkflowArgs
        private Dictionary<WorkflowBasicParamKey, List<Param>> registeredGroupKeysWithParams;   //key group name and param name, value related params
        private Dictionary<IWorkflow, List<Param>> workflowsWithInvolvedParams;      //key IWorkflow, value params involved in it
        private bool bDisposed;

        /// <summary>
        /// Created lazily on first use; the lock plus the second null check ensure only one
        /// instance is ever built across threads.
        /// </summary>
        public static WorkflowManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                            instance = new WorkflowManager();
                    }
                }
                return instance;
            }
        }

        private WorkflowManager()
        {
            registeredWorkflows = new Dictionary<WORKFLOW_TYPE, WorkflowBasicInfo>();
            registeredWorkflowArgs = new Dictionary<Type, BaseWorkflowArgs>();
            registeredGroupKeysWithParams = new Dictionary<WorkflowBasicParamKey, List<Param>>();
            workflowsWithInvolvedParams = new Dictionary<IWorkflow, List<Param>>();
            bDisposed = false;
        }

        public void Dispose()
        {
            InternalDispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the manager disposed once; further calls do nothing since no resources are held.
        /// </summary>
        private void InternalDispose(bool fromDispose)
        {
            if (bDisposed)
                return;

            //no resource releasing yet
            bDisposed = true;
        }

        ~WorkflowManager()
        {
            InternalDispose(false);
        }

        /// <summary>
        /// Register a workflow with a given type
        /// </summary>
        /// <param name="type">WORKFLOW_TYPE</param>
        /// <param name="workflowType">a workflow type which must implement IWorkflow</param>
        /// <param name="workflowArgsType">a workflow data structure type which must extend BaseWorkflowArgs</param>
        /// <returns>true if register successfully</returns>
        public bool RegisterWorkflow(WORKFLOW_TYPE type, Type workflowType, Type workflowArgsType)
        {
            bool bRet = false;
            // Returns false without changing anything when either type does not fit its required
            // base.
            if(typeof(IWorkflow).IsAssignableFrom(workflowType))
            {
                if (typeof(BaseWorkflowArgs).IsAssignableFrom(workflowArgsType))
                {
                    BaseWorkflowArgs workflowArgs = null;
                    // Args are created once per args type and reused on later registrations, which
                    // keeps one args instance per type for loading, unloading and quick modifiers.
                    if (!registeredWorkflowArgs.ContainsKey(workflowArgsType))
                    {
                        workflowArgs = InternalCreateObject(workflowArgsType) as BaseWorkflowArgs;
                        if (workflowArgs != null)
                            registeredWorkflowArgs[workflowArgsType] = workflowArgs;
                            
                    }
                    else
                        workflowArgs = registeredWorkflowArgs[workflowArgsType];
                    
                    // A second registration of the same workflow type replaces the earlier entry.
                    // If the args object could not be created, the workflow is still registered
                    // with null args.
                    registeredWorkflows[type] = new WorkflowBasicInfo(workflowType, workflowArgs);

                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// UnRegister a workflow with a given type
        /// </summary>
        /// <param name="type">WORKFLOW_TYPE</param>
        /// <returns>true if unregister successfully</returns>
        public bool UnregisterWorkflow(WORKFLOW_TYPE type)
        {
            bool bRet = false;
            bRet = registeredWorkflows.Remove(type);

            return bRet;
        }

        /// <summary>
        /// Create a workflow with a given type
        /// </summary>
        /// <param name="type">WORKFLOW_TYPE</param>
        /// <returns>instance which implements IWorkflow, or null if register failed</returns>
        public IWorkflow CreateWorkflow(WORKFLOW_TYPE type)
        {
            // Returns null for a type that has not been registered.
            IWorkflow retObj = null;

            if (registeredWorkflows.Keys.Contains(type))
            {
                // The shared args instance registered for this workflow type is passed to the
                // constructor, so every workflow created for one type, and every type registered
                // with the same args type, works on the same args object.
                retObj = (IWorkflow)InternalCreateObject(registeredWorkflows[type].WorkflowType, registeredWorkflows[type].WorkflowArgs);
            }

            return retObj;
        }

        private void InternalLoadParams(Settings.Settings settings, List<BaseWorkflowArgs> workflowArgs)
        {
            UniqueList<Param> nonGroupParams = new UniqueList<Param>();
            UniqueList<Param> groupParams = new UniqueList<Param>();
            foreach (BaseWorkflowArgs args in workflowArgs)
            {
                args.CollectSettings(settings, ref nonGroupParams, ref groupParams);
            }
            // Non-group params are read from the given settings; group params then load without
            // settings, after all non-group params have been loaded.
            for (int i = 0; i < nonGroupParams.Count; i++)
            {
                nonGroupParams[i].InvalidateParam(settings, null);
            }

            for (int i = 0; i < groupParams.Count; i++)
            {
                groupParams[i].ReadSettings();
            }
        }

        /// <summary>
        /// Reload params participating in workflows according to {<see cref="AllSiteSettings.ProjectPath"/>}
        /// </summary>
        public void ReloadAllParams()
        {
            // A full reload runs only when a project path is set; otherwise nothing is loaded.
            if (AllSiteSettings.ProjectPath != null)
            {
                ReloadAllParams(AllSiteSettings.Instance);
            }
        }

        /// <summary>
        /// Reload params participating in workflows according to settings
        /// </summary>
        /// <param name="settings">settings</param>
        public void ReloadAllParams(Settings.Settings settings)
        {
            InternalLoadParams(settings, registeredWorkflowArgs.Values.ToList());
        }

        /// <summary>
        /// Reload specified params if they participates in workflows.
        /// </summary>
        /// <param name="settings">settings</param>
        /// <param name="paramsToLoad">params need to be reloaded. Empty array means nothing will be reloaded</param>
        public void ReloadParams(Settings.Settings settings, params Param[] paramsToLoad)
        {
            // Reloading first unloads, and only the params returned from that step are loaded
            // again; group params from the registered args are always among them.
            paramsToLoad = UnloadParams(settings, paramsToLoad);
            foreach (Param paramToLoad in paramsToLoad)
            {
                // Params without settings, or whose settings do not contain the given settings,
                // are skipped and stay unloaded.
                if (paramToLoad.AreSettingsEmpty() ||
                    !paramToLoad.Settings.ContainsSettings(settings))
                {
                    continue;
                }

                // Loads from the settings first, then runs the settings-free load, the same order
                // as a full load.
                paramToLoad.InvalidateParam(settings, null);
                paramToLoad.ReadSettings();
            }
        }

        /// <summary>
        /// Unload all params participating in workflows according to {<see cref="AllSiteSettings.ProjectPath"/>}
        /// </summary>
        public void UnloadAllParams()
        {
            UnloadAllParams(AllSiteSettings.Instance);
        }

        /// <summary>
        /// Unload specified params participating in workflows according to settings
        /// </summary>
        /// <param name="settings">settings</param>
        /// <param name="paramsToUnload">params need to be unloaded. Null means all params related to settings will be unloaded</param>
        /// <returns>Params which are actually unloaded</returns>
        public Param[] UnloadParams(Settings.Settings settings, params Param[] paramsToUnload)
        {
            UniqueList<Param> nonGroupParams = new UniqueList<Param>();
            UniqueList<Param> groupParams = new UniqueList<Param>();
            UniqueList<Param> retParams = new UniqueList<Param>();
            foreach (BaseWorkflowArgs args in registeredWorkflowArgs.Values)
            {
                args.ReadSettings(settings, ref nonGroupParams, ref groupParams);
            }
            retParams.AddRange(groupParams);

            // A null array unloads every non-group param found; an explicit empty array unloads
            // none.
            if (paramsToUnload == null)
            {
                foreach (Param paramToUnload in nonGroupParams)
                {
                    paramToUnload.Unload();
                }
            }
            else
            {
                foreach (Param paramToUnload in nonGroupParams)
                {
                    // Only params with settings that were also named by the caller are unloaded;
                    // all named params are still returned so the caller can reload them.
                    if (paramToUnload.Settings != null && paramsToUnload.Contains(paramToUnload))
                    {
                        paramToUnload.Unload();
                    }
                }
                retParams.AddRange(paramsToUnload);
            }
            return retParams.ToArray();
        }

        /// <summary>
        /// Unload all params participating in workflows according to settings
        /// </summary>
        /// <param name="settings">settings</param>
        public void UnloadAllParams(Settings.Settings settings)
        {
            UniqueList<Param> nonGroupParams = new UniqueList<Param>();
            UniqueList<Param> groupParams = new UniqueList<Param>();
            foreach (BaseWorkflowArgs args in registeredWorkflowArgs.Values)
            {
                args.CollectSettings(settings, ref nonGroupParams, ref groupParams);
            }

            // Only non-group params are unloaded here; group params keep their state.
            for (int i = 0; i < nonGroupParams.Count; i++)
            {
                nonGroupParams[i].Unload();
            }
        }

        /// <summary>
        /// Picks the public constructor whose parameter types exactly match the runtime types of
        /// the given arguments; with no arguments this is the parameterless constructor. A null
        /// argument yields a null type slot in the lookup.
        /// </summary>
        private static object InternalCreateObject(Type type, params object[] parameters)
        {
            Type[] parameterTypes = new Type[parameters.Length];
            for (int n = 0; n < parameters.Length; n++)
                parameterTypes[n] = (parameters[n] == null) ? null : parameters[n].GetType();

            System.Reflection.ConstructorInfo constructor = type.GetConstructor(parameterTypes);
            if (constructor == null)
                throw new MissingMethodException();

            return constructor.Invoke(parameters);
        }

        #region Quick modifier functions

        /// <summary>
        /// Create a <see cref="WorkflowArgsQuickModifier"/> to quickly modify IWorkflowArgs
        /// </summary>
        /// <param name="workflowArgsType">specified IWorkflowArgs type</param>
        /// <returns>WorkflowArgsQuickModifier instance</returns>
        public WorkflowArgsQuickModifier CreateWorkflowArgsQuickModifier(Type workflowArgsType)
        {
            // Returns null when no args are registered for the given type.
            WorkflowArgsQuickModifier modifier = null;

            if (registeredWorkflowArgs.ContainsKey(workflowArgsType))
            {
                modifier = new WorkflowArgsQuickModifier(registeredWorkflowArgs[workflowArgsType]);
            }

            return modifier;
        }

        #endregion

        #region Callback functions for Param to update workflows

        /// <summary>
        /// Add param to specific group.
        /// </summary>
        /// <param name="param">the param participanting in some workflow(s)</param>
        internal void AddParamToGroup(Param param)
        {
            // Params without settings are grouped under an empty section name, so they share keys
            // with each other by name alone.
            string section = (param.Settings == null) ? string.Empty : param.Settings.Section;
            WorkflowBasicParamKey k = new WorkflowBasicParamKey(section, param.Name);
            if (!registeredGroupKeysWithParams.ContainsKey(k))
            {
                List<Param> l = new List<Param>();
                l.Add(param);
                registeredGroupKeysWithParams[k] = l;
            }
            else
            {
                List<Param> l = registeredGroupKeysWithParams[k];
                // A group keeps only params bound to the same settings object as its first member;
                // a param with other settings is left out instead of opening a second list under
                // the same key.
                if (((l[0].Settings == null) && (param.Settings != null)) ||
                    ((l[0].Settings != null) && !l[0].Settings.Equals(param.Settings)))
                {
                    return;
                }
                l.Add(param);
            }
        }

        /// <summary>
        /// Remove param from specific group.
        /// </summary>
        /// <param name="param">
        /// 1. to-be-removed param in RW process and available in workflow(s).
        /// 2. to-be-removed param with empty <see cref="Param.ReadWriteModifier"/> and available in workflow(s).
        /// </param>
        internal void RemoveParamFromGroup(Param param)
        {
            string _section = (param.Settings == null) ? string.Empty : param.Settings.Section;
            WorkflowBasicParamKey k = new WorkflowBasicParamKey(_section, param.Name);
            if (!registeredGroupKeysWithParams.ContainsKey(k))
                return;
            // Drops the whole group for this section and name, not just this param, so every param
            // that shared the key leaves the group.
            registeredGroupKeysWithParams.Remove(k);
        }

        /// <summary>
        /// Synchronize params in available groups with the given param.
        /// </summary>
        /// <param name="param">newly-updated params</param>
        internal void SyncParams(Param param)
        {
            string _section = (param.Settings == null) ? string.Empty : param.Settings.Section;
            WorkflowBasicParamKey k = new WorkflowBasicParamKey(_section, param.Name);
            List<Param> l;
            if (!registeredGroupKeysWithParams.TryGetValue(k, out l))
                return;
            for (int i = 0; i < l.Count; ++i)
            {
                // The param that changed is skipped so it is not synced with itself; every other
                // member takes its value.
                if (ReferenceEquals(l[i], param))
                    continue;
                l[i].SyncValueWith(param);
            }
        }

        #endregion
        #region Workflow parameters-related public functions

        /// <summary>
        /// Check whether the specified workflow args are the instance registered for their type.
        /// </summary>
        /// <param name="workflowArgs">workflow args to check</param>
        /// <returns><c>true</c> if the args are the registered instance; otherwise <c>false</c>.</returns>
        internal bool IsAllParamsInWFLoaded(BaseWorkflowArgs workflowArgs)
        {
            // True only when this exact args object is the one registered for its type, not just
            // another instance of the same type.
            bool ret = registeredWorkflowArgs.ContainsKey(workflowArgs.GetType());
            if (ret)
            {
                ret = (registeredWorkflowArgs[workflowArgs.GetType()] == workflowArgs);
            }

            return ret;
        }

        /// <summary>
        /// Checks with the application that the workflow of the given args is licensed. The
        /// licence module is the GUID of the args type. Without an application, or when the
        /// application does not confirm the licence, the user is told (when a UI is there) and the
        /// workflow must not run.
        /// </summary>
        /// <param name="workflowArgs">args of the workflow to run</param>
        /// <param name="uiFactory">UI factory of the application; may be null</param>
        /// <returns><c>true</c> only if the application confirms the licence.</returns>
        internal bool CheckIndexLicensingAndInformUser(BaseWorkflowArgs workflowArgs, IGCUIFactory uiFactory)
        {
            IApplication application = (uiFactory == null) ? null : uiFactory.Application;
            if (workflowArgs != null && application != null &&
                application.VerifyLicensedForModule(workflowArgs.GetType().GUID))
            {
                return true;
            }

            if (uiFactory != null)
            {
                uiFactory.ShowMessageBox(SCS900Strings.Err_WorkflowNotLicensed, MessageBoxType.Error);
            }
            return false;
        }

        /// <summary>
        /// Push all currently involved params in specified <see cref="IWorkflow"/> into internal <see cref="WorkflowManager"/>'s collection.
        /// <para>These params come from {<see cref="IWorkflow.Args"/>}</para>
        /// </summary>
        /// <param name="workflow">specified <see cref="IWorkflow"/></param>
        internal void AddAllInvolvedParams(IWorkflow workflow)
        {
            BaseWorkflowArgs args = workflow.Args as BaseWorkflowArgs;
            if (args == null)
                return;

            List<Param> params_ = new List<Param>();
            args.BackupParams(params_);
            // Replaces any list held earlier for this workflow with a fresh snapshot of its
            // involved params.
            workflowsWithInvolvedParams[workflow] = params_;
        }

        /// <summary>
        /// Update params which were loaded in specified <see cref="IWorkflow"/>, and drop them from the params held for other workflows.
        /// <para>These params come from {<see cref="IWorkflow.Args"/>}</para>
        /// </summary>
        /// <param name="workflow">specified <see cref="IWorkflow"/></param>
        internal void UpdateInvolvedParams(IWorkflow workflow)
        {
            BaseWorkflowArgs args = workflow.Args as BaseWorkflowArgs;
            if (args == null)
                return;

            // Params are updated even when the workflow has no held list; the held list and
            // cross-workflow cleanup need one.
            args.ValidateParams();
            if (!workflowsWithInvolvedParams.ContainsKey(workflow))
                return;
            workflowsWithInvolvedParams.Remove(workflow);
            // Params that this workflow's args contain are taken out of every other workflow's
            // held list, so those workflows no longer restore them. Walking backwards keeps
            // indices valid while removing.
            foreach (IWorkflow otherWorkflow in workflowsWithInvolvedParams.Keys)
            {
                List<Param> params_ = workflowsWithInvolvedParams[otherWorkflow];
                for (int i = params_.Count - 1; i >= 0; i--)
                {
                    if (args.ContainsParam(params_[i]))
                        params_.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Remove all params which were loaded in specified <see cref="IWorkflow"/>.
        /// <para>These params come from {<see cref="IWorkflow.Args"/>}</para>
        /// </summary>
        /// <param name="workflow">specified <see cref="IWorkflow"/></param>
        internal void RemoveInvolvedParams(IWorkflow workflow)
        {
            BaseWorkflowArgs args = workflow.Args as BaseWorkflowArgs;
            if (args == null)
                return;

            if(!workflowsWithInvolvedParams.ContainsKey(workflow))
                return;
            List<Param> params_ = workflowsWithInvolvedParams[workflow];
            // Params are restored from the held list before it is dropped, so the workflow's
            // earlier values come back once.
            args.RestoreParams(params_);
            workflowsWithInvolvedParams.Remove(workflow);
        }

        #endregion

        private class WorkflowBasicParamKey
        {
            private readonly string name;
            private readonly string section;

            public string Name
            {
                get { return name; }
            }

            public string Section
            {
                get { return section; }
            }

            public WorkflowBasicParamKey(string section, string name)
            {
                this.name = name;
                this.section = section;
            }

            /// <summary>
            /// Two keys match when both name and section match ignoring case, so "Height" in one
            /// section and "HEIGHT" in the same section share one group.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                WorkflowBasicParamKey other = obj as WorkflowBasicParamKey;
                if (other == null)
                    return false;

                return Name.Equals(other.Name, StringComparison.OrdinalIgnoreCase) &&
                    Section.Equals(other.Section, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Combines Name and Section so that keys built from the same section and parameter
            /// name land in the same bucket; a null part only skips its term.
            /// </summary>
            public override int GetHashCode()
            {
                int hash = 37;
                hash = hash * 23;
                if (Name != null)
                    hash += StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
                hash *= 23;
                if (Section != null)
                    hash += StringComparer.OrdinalIgnoreCase.GetHashCode(Section);
                return hash;
            }
        }

        private class WorkflowBasicInfo
        {
            private readonly Type workflowType;
            private readonly IWorkflowArgs workflowArgs;

            public Type WorkflowType
            {
                get { return workflowType; }
            }

            public IWorkflowArgs WorkflowArgs
            {
                get { return workflowArgs; }
            }

            public WorkflowBasicInfo(Type workflowType, IWorkflowArgs workflowArgs)
            {
                this.workflowType = workflowType;
                this.workflowArgs = workflowArgs;
            }
        }
    }
}
