namespace Brimeto.TELMELIX.BlueBerryTask
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Manages the locks that tasks hold on resources.
    /// </summary>
    public class BlueBerryReourceManager
    {
        /// <summary>
        /// Internal
        /// </summary>
        protected uint _nextResourceID;

        /// <summary>
        /// Internal comment
        /// </summary>
        protected Dictionary<uint, TasksOnBlueBerryResource> _mapResourceToLockingTasks = new Dictionary<uint, TasksOnBlueBerryResource>();

        /// <summary>
        /// Internal comment
        /// </summary>
        protected Dictionary<IBlueBerryTask, List<uint>> _mapTaskToLockedResources = new Dictionary<IBlueBerryTask, List<uint>>();

        /// <summary>
        /// Internal GlogbalManager
        /// </summary>
        protected static  BlueBerryReourceManager _globalManager;

        /// <summary>
        /// Getter for Singleton Manager.
        /// </summary>
        /// <returns>The shared manager.</returns>
        public static BlueBerryReourceManager GetInstance()
        {
            // The shared manager is created on the first call, and every later call returns that
            // same instance.
            if (_globalManager == null)
            {
                _globalManager = new BlueBerryReourceManager();
            }

            return _globalManager;
        }

        /// <summary>
        /// Returns the 0 - indexed index of the child - so that it can be removed.
        /// </summary> 
        /// <returns>The # of the resource created.</returns>
        public uint GetNewResourceID()
        {
            // The current value is returned before the increment, so IDs run 0, 1, 2 and so on.
            // After 4294967295 the uint wraps back to 0.
            return _nextResourceID++;
        }

        /// <summary>
        /// This function will unlock the given resource from any tasks.
        /// </summary>
        /// <param name="resourceID">Resource to remove.</param>
        public void RemoveResource(uint resourceID)
        {
            // The resource's lock record is dropped first, and then the ID is removed from every
            // task's list, so no task still claims it. Tasks whose lists become empty keep their
            // entry in the map.
            _mapResourceToLockingTasks.Remove(resourceID);
            foreach (KeyValuePair<IBlueBerryTask, List<uint>> aPair in _mapTaskToLockedResources)
            
            {
                aPair.Value.Remove(resourceID);
            }
        }

        /// <summary>
        /// This method allows a task to lock a resource, given that there are no writers/master readers on the resource.
        /// </summary>
        /// <param name="task">Task to lock resource to.</param>
        /// <param name="resourceId">Resource to lock.</param>
        /// <param name="lockType">Type of lock.</param>
        /// <returns>True if the task holds the lock on the resource.</returns>
        public bool LockResource(IBlueBerryTask task, uint resourceId, TasksOnBlueBerryResource.ResourceLockType lockType)
        {

            bool result = false;

            List<uint> tasksCurrentlyLockedResources;

            // If the task already holds this resource, the method returns true without calling
            // Lock again, so a second call never changes the existing lock type.
            if (_mapTaskToLockedResources.TryGetValue(task, out tasksCurrentlyLockedResources))
            {

                // A resource that the task has already locked stays locked:
                if ((tasksCurrentlyLockedResources != null) && tasksCurrentlyLockedResources.Exists(a => a == resourceId))
                {
                    result = true;
                    return result;
                }
            }

            TasksOnBlueBerryResource resource;
            // A resource record is created on the first lock of an ID, so the ID does not have to
            // come from GetNewResourceID.
            if (!_mapResourceToLockingTasks.TryGetValue(resourceId, out resource))
            {
                resource = new TasksOnBlueBerryResource();
                _mapResourceToLockingTasks[resourceId] = resource;
            }

            // If the resource refuses the lock, the task's list is left unchanged.
            if (resource.Lock(task, lockType) == false)
            {
                result = false;
                return result;
            }

            // The list is null only when the task had no entry in the map.
            if (tasksCurrentlyLockedResources == null)
                tasksCurrentlyLockedResources = new List<uint>();

            tasksCurrentlyLockedResources.Add(resourceId);

            // Writing the list back stores a newly created list, and it is harmless when the list
            // already exists.
            _mapTaskToLockedResources[task] = tasksCurrentlyLockedResources;

            result = true;
            return result;
        }

        /// <summary>
        /// return the current status of lock one resource by one task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="resourceId"></param>
        /// <returns>lock or unlock. It will return false if this task has not locked any resources yet.</returns>
        public bool IsLocked(IBlueBerryTask task, uint resourceId)
        {
            bool result = false;

            List<uint> tasksCurrentlyLockedResources;
            // Only the task-side map is consulted here. The resource's own lock record is not
            // checked.
            if (_mapTaskToLockedResources.TryGetValue(task, out tasksCurrentlyLockedResources))
            {
                if ((tasksCurrentlyLockedResources != null) && tasksCurrentlyLockedResources.Exists(a => a == resourceId))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// This method allows a resoruce to be unlocked from this task.
        /// </summary>
        /// <param name="task">Locking task.</param>
        /// <param name="resourceId">Resource to unlock.</param>
        /// <returns>Always true.</returns>
        public bool UnLockResource(IBlueBerryTask task, uint resourceId)
        {
            bool result = true;
            List<uint> tasksCurrentlyLockedResources;
            // Because of short-circuit evaluation, Exists runs only when TryGetValue found the
            // task.
            if (!_mapTaskToLockedResources.TryGetValue(task, out tasksCurrentlyLockedResources)
                || !tasksCurrentlyLockedResources.Exists(a => a == resourceId))
            {
                // Nothing to unlock if the task does not hold the resource:
                return result;
            }

            TasksOnBlueBerryResource resource;
            // The task's list is updated only when the resource record exists. If there is no
            // record, the ID stays in the task's list.
            if (_mapResourceToLockingTasks.TryGetValue(resourceId, out resource))
            {
                resource.UnLock(task);

                tasksCurrentlyLockedResources.Remove(resourceId);

                // Clean up task information:
                if (tasksCurrentlyLockedResources.Count == 0)
                {
                    // Removing the emptied entry keeps this map limited to tasks that hold at
                    // least one lock.
                    _mapTaskToLockedResources.Remove(task);
                }
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Given a task, removes all resource locks.
        /// </summary>
        /// <param name="task">Task to remove locks from.</param>
        public void UnLockTaskResources(IBlueBerryTask task)
        {
            TasksOnBlueBerryResource resource;
            List<uint> tasksCurrentlyLockedResources;

            if (_mapTaskToLockedResources.TryGetValue(task, out tasksCurrentlyLockedResources))
            {
                // The list is not modified during iteration, and the whole entry is removed
                // afterwards.
                foreach (uint resourceId in tasksCurrentlyLockedResources)
                {

                    if (_mapResourceToLockingTasks.TryGetValue(resourceId, out resource))
                    {
                        resource.UnLock(task);
                    }
                }
                _mapTaskToLockedResources.Remove(task);
            }
        }
    }
}
