/*
 * Holds a workflow's named, typed data slots, its parameter list and its external task callbacks,
 * and mediates every change to them. Data slots must be registered before they can be read or
 * written, and each slot carries a type that incoming values are checked against and an access
 * level that can hide it from public callers. Parameter edits flow through internal setters that
 * mark the list as changed and only touch parameters that are actually listed. Settings collection
 * and reading sort the listed and dynamic parameters into write and read lists, while backup and
 * restore save and reapply parameter state around an edit session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.FeatureSet;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Settings;
namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Default workflow argument container; subclasses register extra data slots and parameters in
    /// their constructors through the protected Add methods.
    /// </summary>
    public class BaseWorkflowArgs : IWorkflowArgs
    {
        /// <summary>
        /// Parameters owned by this workflow; HasParam, and therefore every internal setter, checks
        /// membership against this list by reference.
        /// </summary>
        private List<Param> paramList = null;
        /// <summary>
        /// Set by any parameter edit, settings collection or construction, and cleared only by
        /// BackupParams; ValidateParams does nothing while it is false.
        /// </summary>
        private bool paramsChanged = false;
        /// <summary>
        /// One registered data slot: the declared type every stored value must be assignable to,
        /// its access level and the current value, which starts as null.
        /// </summary>
        private class DataItem
        {
            private readonly Type dataType;
            private readonly DataAccess access;
            private object value;
            public DataItem(Type type, DataAccess access)
            {
                this.dataType = type;
                this.access = access;
            }
            public Type DataType
            {
                get { return dataType; }
            }
            public DataAccess Access
            {
                get { return access; }
            }
            public object Value
            {
                get { return value; }
                set { this.value = value; }
            }
        }

        /// <summary>
        /// Keyed by data name; a name absent here cannot be read or written at all.
        /// </summary>
        private Dictionary<string, DataItem> dataItems = null;
        /// <summary>
        /// At most one callback per task type; registering a second one for the same type replaces
        /// the first.
        /// </summary>
        private Dictionary<WORKFLOW_EXTERNAL_TASK_TYPE, Func<object, bool>> externalTasks = null;

        public bool HideUI
        {
            get { return hideUI; }
            set { hideUI = value; }
        }

        /// <summary>
        /// 获取或设置是否自动接受
        /// </summary>
        /// <value><c>true</c> 是否自动接受; 否则，<c>false</c>.</value>
        public bool AutoAccept
        {
            get
            {
                return autoAccept;
            }
            set
            {
                autoAccept = value;
            }
        }

        public int UseCount
        {
            get { return useCount; }
            set { useCount = value; }
        }
        bool autoAccept;
        int useCount;

        /// <summary>
        /// The standard status-bar and feature slots are registered here with null values, so
        /// SetData and GetData on those names work on every instance.
        /// </summary>
        public BaseWorkflowArgs()
        {
            hideUI = false;
            paramList = new List<Param>();
            paramsChanged = true;
            dataItems = new Dictionary<string, DataItem>();
            AddDataType(StatusItem_Data, typeof(List<IGCStatusBarItem>));
            AddDataType(Feature_Data, typeof(IFeature));
            externalTasks = new Dictionary<WORKFLOW_EXTERNAL_TASK_TYPE, Func<object, bool>>();
        }

        /// <summary>
        /// 设置数据对象
        /// </summary>
        /// <param name="dataName">数据对象名</param>
        /// <param name="dataObj">数据对象</param>
        /// <returns>设置数据是否成功</returns>
        public bool SetData(String dataName, Object dataObj)
        {
            // Public callers always use Public access, so writes to slots registered as internal
            // return false.
            return SetData(dataName, dataObj, DataAccess.Public);
        }

        /// <summary>
        /// 获取数据对象
        /// </summary>
        /// <param name="dataName">数据对象名</param>
        /// <returns>获取的数据对象</returns>
        public Object GetData(String dataName) { return GetData(dataName, DataAccess.Public); }

        /// <summary>
        /// 设置工作流子工作流
        /// </summary>
        public void SetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE subTaskType, Func<object, bool> subTaskAction)
        {
            // Indexer assignment adds a new entry or overwrites an existing one without error.
            externalTasks[subTaskType] = subTaskAction;
        }

        /// <summary>
        /// 获取工作流子工作流
        /// </summary>
        public Func<object, bool> GetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE subTaskType)
        {
            Func<object, bool> subTask;
            // For an unregistered type TryGetValue leaves subTask at its default, so null is
            // returned rather than an exception being thrown.
            externalTasks.TryGetValue(subTaskType, out subTask);
            return subTask;
        }

        /// <summary>
        /// 每次显示工作流设置会调用此方法，可重写此方法实现每次绘制设置界面不同。
        /// </summary>
        protected virtual List<Param> LoadDynamicParams(Settings.Settings settings) { return null; }

        protected void AddDataType(string dataName, Type dataType)
        {
            AddDataType(dataName, dataType, null);
        }

        protected void AddDataType(string dataName, Type dataType, Object defaultValue)
        { AddDataItem(dataName, dataType, defaultValue, DataAccess.Public); }

        protected void AddInternalDataType(string dataName, Type dataType)
        {
            AddInternalDataType(dataName, dataType, null);
        }

        protected void AddInternalDataType(string dataName, Type dataType, Object defaultValue)
        { AddDataItem(dataName, dataType, defaultValue, DataAccess.Internal); }

        /// <summary>
        /// The default value is stored through SetData with the slot's own access level, so the
        /// access check passes; a default whose type does not match the declared type is rejected
        /// and the value stays null.
        /// </summary>
        private void AddDataItem(string dataName, Type dataType, Object defaultValue, DataAccess access)
        {
            // The first registration of a name wins; a later call with a different type or access
            // level is silently ignored.
            if (dataItems.ContainsKey(dataName))
            {
                return;
            }

            dataItems[dataName] = new DataItem(dataType, access);
            SetData(dataName, defaultValue, access);
        }

        protected bool AddParam(Param param)
        {
            paramList.Add(param);
            return true;
        }

        /// <summary>
        /// 从工作流里移除工作流参数
        /// 调用Dispose方法释放Param相关的资源
        /// </summary>
        /// <param name="param">工作流参数</param>
        protected void RemoveParam(Param param)
        {
            // The parameter is disposed even if it was not in the list, so callers must not use it
            // afterwards.
            paramList.Remove(param);
            param.Dispose();
        }

        /// <summary>
        /// True if this exact instance is listed, or if another listed parameter has the same Name
        /// and the same Settings as compared by ==, which lets an equivalent copy count as present.
        /// </summary>
        internal bool ContainsParam(Param param)
        {
            bool notListed = !paramList.Contains(param);
            if (notListed)
            {
                foreach (Param listed in paramList)
                {
                    if ((param.Name == listed.Name) && (param.Settings == listed.Settings))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        internal void ClearParam(Param param)
        {
            // The changed flag is raised even when the parameter is not listed and nothing else
            // happens.
            paramsChanged = true;
            if (HasParam(param))
            {
                // HasParam is passed as the IsParamIncluded callback, so the parameter can test
                // other parameters against this workflow's list.
                param.InvalidateParam(null, new IsParamIncluded(HasParam));
            }
        }

        internal void ApplyParam(Param param)
        {
            if (HasParam(param))
            {
                param.UpdateValidity();
            }
        }

        internal void SetParamText(Param param, Brimeto.Notelib.NLSmartString text)
        {
            paramsChanged = true;
            if (HasParam(param))
            {
                param.SetValue(text, new IsParamIncluded(HasParam));
            }
        }

        /// <summary>
        /// Each typed overload follows the same pattern: flag a change, then forward the value with
        /// the HasParam callback only if this exact instance is listed.
        /// </summary>
        internal void SetParamValue(IntParam param, int value)
        {
            paramsChanged = true;
            if (HasParam(param))
            {
                param.SetFromInt(value, new IsParamIncluded(HasParam));
            }
        }

        internal void SetParamValue(DoubleParam param, double value)
        {
            paramsChanged = true;
            if (HasParam(param))
            {
                param.SetDoubleValueFromUser(value, new IsParamIncluded(HasParam));
            }
        }

        internal void SetParamValue(BoolParam param, bool value)
        {
            paramsChanged = true;
            if (HasParam(param))
            {
                param.LoadPersonalizedValue(value, new IsParamIncluded(HasParam));
            }
        }

        /// <summary>
        /// Returns null for an unknown name, for a hidden slot, and for a slot whose stored value
        /// is null, so callers cannot tell these cases apart.
        /// </summary>
        internal object GetData(string dataName, DataAccess access)
        {
            Object data = null;

            if (dataItems.ContainsKey(dataName))
            {
                DataItem item = dataItems[dataName];
                // Public slots are readable with any access level, and internal slots only with
                // Internal; for example, GetData("x", DataAccess.Public) on an internal slot "x"
                // yields null.
                bool accessible = (item.Access != DataAccess.Internal) || (access == DataAccess.Internal);
                if (accessible)
                {
                    data = item.Value;
                }
            }

            return data;
        }

        /// <summary>
        /// Fails for an unregistered name, a value of the wrong type or insufficient access, and
        /// leaves the stored value unchanged in every failing case.
        /// </summary>
        internal bool SetData(string dataName, object dataObj, DataAccess access)
        {
            if (!dataItems.ContainsKey(dataName))
            {
                return false;
            }

            // Null always passes the type check, and derived types pass; for example, a
            // List<IGCStatusBarItem> subclass may be stored under StatusItem_Data.
            bool typeMatches = (dataObj == null) || (dataItems[dataName].DataType.IsAssignableFrom(dataObj.GetType()));
            if (typeMatches == false)
            {
                return false;
            }

            DataItem item = dataItems[dataName];
            bool accessible = (item.Access != DataAccess.Internal) || (access == DataAccess.Internal);
            if (accessible == false)
            {
                return false;
            }

            dataItems[dataName].Value = dataObj;
            return true;
        }

        /// <summary>
        /// Dynamic parameters go only to the read list, listed parameters with empty settings only
        /// to the write list, and listed parameters whose settings contain the given settings to
        /// both lists; any other listed parameter is left out.
        /// </summary>
        internal void CollectSettings(Settings.Settings settings, ref UniqueList<Param> paramsToWrite, ref UniqueList<Param> paramsToRead)
        {
            this.paramsChanged = true;

            List<Param> dynamicParams = this.LoadDynamicParams(settings);

            if (dynamicParams != null)
            {
                for (int i = 0; i < dynamicParams.Count; i++)
                {
                    paramsToRead.Add(dynamicParams[i]);
                }
            }

            for (int i = 0; i < paramList.Count; i++)
            {
                if (paramList[i].AreSettingsEmpty())
                {
                    paramsToWrite.Add(paramList[i]);
                }
                else if (paramList[i].Settings.ContainsSettings(settings))
                {
                    paramsToWrite.Add(paramList[i]);
                    paramsToRead.Add(paramList[i]);
                }
            }
        }

        internal void ReadSettings(Settings.Settings settings, ref UniqueList<Param> paramsToWrite, ref UniqueList<Param> paramsToRead)
        {
            // Here, unlike CollectSettings, dynamic parameters go to both lists, while matching
            // listed parameters go only to the write list.
            var DynamicParams = this.LoadDynamicParams(settings);

            if (DynamicParams != null)
            {
                for (int i = 0; i < DynamicParams.Count; ++i)
                {
                    paramsToWrite.Add(DynamicParams[i]);
                    paramsToRead.Add(DynamicParams[i]);
                }
            }

            for (int i = 0; i < paramList.Count; i++)
            {
                bool matches = (paramList[i].AreSettingsEmpty()) || (paramList[i].Settings.ContainsSettings(settings));
                if (matches)
                {
                    paramsToWrite.Add(paramList[i]);
                }
            }
        }

        /// <summary>
        /// Skips all work unless something changed since the last backup.
        /// </summary>
        internal void ValidateParams()
        {
            if (!this.paramsChanged)
            {
                return;
            }

            for (int i = 0; i < paramList.Count; i++)
            {
                // Only parameters currently reporting IsValid are passed to UpdateValidity.
                if (paramList[i].IsValid)
                {
                    paramList[i].UpdateValidity();
                }
            }
        }

        /// <summary>
        /// Clearing the flag marks the current state as the baseline, so ValidateParams is skipped
        /// until a later edit sets it again.
        /// </summary>
        internal void BackupParams(List<Param> restorePoint)
        {
            this.paramsChanged = false;
            int index = 0;
            while (index < paramList.Count)
            {
                // Each parameter is cloned into restorePoint in list order; the caller owns
                // restorePoint and supplies it again to RestoreParams.
                restorePoint.Add((Param)paramList[index].Clone());
                ++index;
            }
        }

        /// <summary>
        /// Matches by Name and Settings rather than by reference, since the backups are clones;
        /// listed parameters without a backup keep their current state.
        /// </summary>
        internal void RestoreParams(List<Param> restorePoint)
        {
            for (int i = paramList.Count - 1; i >= 0; i--)
            {
                for (int j = restorePoint.Count - 1; j >= 0; j--)
                {
                    bool sameParam = (restorePoint[j].Name == paramList[i].Name)
                        && (restorePoint[j].Settings == paramList[i].Settings);
                    if (sameParam)
                    {
                        paramList[i].RestoreFrom(restorePoint[j]);
                        // Each backup is consumed once it is used, so two listed parameters with
                        // the same name and settings take different backups, and whatever is left
                        // in restorePoint afterwards had no match.
                        restorePoint.RemoveAt(j);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A reference-based check, unlike ContainsParam, so an equal-looking copy of a listed
        /// parameter does not count.
        /// </summary>
        private bool HasParam(Param param)
        {
            return paramList.Contains(param);
        }

        #region workflow data public and internal services

        #region data items used by workflow standard utility
        /// <summary>
        /// 工作流的工程工序对象
        /// </summary>
        public static String Feature_Data = "Feature";
        /// <summary>
        /// 工作流的GPS状态对象
        /// </summary>
        public static String StatusItem_Data = "StatusItemList";
        #endregion
        #endregion

        /// <summary>
        /// This initializer runs before the constructor, which then assigns false again.
        /// </summary>
        private bool hideUI = false;
    }
}
