using System;
using System.Collections.Generic;
using System.Threading;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// The Task lock table
    /// </summary>
    public class BlueBerryTaskLockTable : IDisposable
    {
        /// <summary>
        /// Task
        /// </summary>
        protected IBlueBerryTask _task;

        /// <summary>
        /// Used in Dispose
        /// </summary>
        protected bool _isDisposed = false;

        /// <summary>
        /// Temporary lock
        /// </summary>
        protected SortedList<uint, TasksOnBlueBerryResource.ResourceLockType> _listOfTemporaryLock = new SortedList<uint, TasksOnBlueBerryResource.ResourceLockType>();

        /// <summary>
        /// Permanent lock
        /// </summary>
        protected SortedList<uint, TasksOnBlueBerryResource.ResourceLockType> _listOfPermanentLock = new SortedList<uint, TasksOnBlueBerryResource.ResourceLockType>();

        /// <summary>
        /// Creates the lock table of a task.
        /// </summary>
        /// <param name="task">The task that asks for the locks.</param>
        public BlueBerryTaskLockTable(IBlueBerryTask task)
        {
            _task = task;
        }

        #region IDisposable Members
        /// <summary>Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="BlueBerryTaskLockTable" /> is reclaimed by garbage collection.</summary>
        ~BlueBerryTaskLockTable()
        {
            Dispose(false);
        }


        /// <summary>
        /// Releases all resources.
        /// </summary>
        /// <param name="isDisposing">if set to <c>true</c> [is disposing].</param>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;

            // Runs once only; the flag above stops a second call from Dispose and the finalizer
            // from unlocking twice.
            ReleaseAllLocks();
        }


        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Remove this from finalizer queue.
            System.GC.SuppressFinalize(this);
        }
        #endregion


        /// <summary>
        /// Release all locks
        /// </summary>
        public void ReleaseAllLocks()
        {
            // Temporary locks are released before permanent ones; both lists end up empty.
            ReleaseTemporaryLocks();
            ReleasePermanentLocks();
        }



        /// <summary>
        /// Release all temporary locks
        /// </summary>
        public void ReleaseTemporaryLocks()
        {
            // Every recorded resource is unlocked with the manager and then forgotten, so a later
            // GetAllLocks has nothing temporary to take.
            lock (_listOfTemporaryLock)
            {
                UnlockKeepingRequests(_listOfTemporaryLock);
                _listOfTemporaryLock.Clear();
            }
        }


        /// <summary>
        /// Release all permanent locks
        /// </summary>
        public void ReleasePermanentLocks()
        {
            lock (_listOfPermanentLock)
            {
                UnlockKeepingRequests(_listOfPermanentLock);
                _listOfPermanentLock.Clear();
            }
        }

        /// <summary>
        /// Unlocks every resource in the list and keeps the requests recorded
        /// </summary>
        /// <param name="list">The list of lock requests.</param>
        private void UnlockKeepingRequests(SortedList<uint, TasksOnBlueBerryResource.ResourceLockType> list)
        {
            lock (list)
            {
                foreach (KeyValuePair<uint, TasksOnBlueBerryResource.ResourceLockType> o in list)
                {
                    BlueBerryReourceManager.GetInstance().UnLockResource(_task, o.Key);
                }
            }
        }

        /// <summary>
        /// Gets all locks.
        /// </summary>
        /// <returns></returns>
        public bool GetAllLocks()
        {
            bool result = false;
            // Monitor is used instead of lock so the list can be let go before
            // UnlockKeepingRequests takes the same monitor again on failure.
            Monitor.Enter(_listOfTemporaryLock);
            foreach (KeyValuePair<uint, TasksOnBlueBerryResource.ResourceLockType> o in _listOfTemporaryLock)
            {
                // On the first refusal the remaining requests are not tried; the temporary requests
                // stay recorded, so a later call tries them again.
                if (!BlueBerryReourceManager.GetInstance().LockResource(_task, o.Key, o.Value))
                {
                    // failed to get lock, release all temporary locks and return failure
                    Monitor.Exit(_listOfTemporaryLock);
                    UnlockKeepingRequests(_listOfTemporaryLock);
                    result = false;
                    return result;
                }
            }
            Monitor.Exit(_listOfTemporaryLock);

            // Reached only once every temporary lock is held; a permanent failure clears the
            // permanent list and lets go of the temporary locks already taken.
            Monitor.Enter(_listOfPermanentLock);
            foreach (KeyValuePair<uint, TasksOnBlueBerryResource.ResourceLockType> o in _listOfPermanentLock)
            {
                if (!BlueBerryReourceManager.GetInstance().LockResource(_task, o.Key, o.Value))
                {
                    // failed to get lock, release all permanent locks and return failure
                    Monitor.Exit(_listOfPermanentLock);
                    ReleasePermanentLocks();
                    UnlockKeepingRequests(_listOfTemporaryLock);
                    result = false;
                    return result;
                }
            }
            Monitor.Exit(_listOfPermanentLock);

            // True only when every recorded temporary and permanent request was granted; two empty
            // lists give true.
            result = true;
            return result;
        }

        /// <summary>
        /// Determines whether the specified resource is locked.
        /// </summary>
        /// <param name="resourceId">The resource id.</param>
        /// <returns>
        /// 	<c>true</c> if the specified resource is locked; 
        ///     otherwise, <c>false</c>.
        /// </returns>
        public bool IsLocked(uint resourceId)
        {
            // Asks the shared manager about this task, so it reflects locks taken outside this
            // table too.
            bool retval = BlueBerryReourceManager.GetInstance().IsLocked(_task, resourceId);
            return retval;
        }


        /// <summary>
        /// Sets the temporary lock request.
        /// </summary>
        /// <param name="resourceId">The resource id.</param>
        /// <param name="lockType">Type of the lock.</param>
        public void SetTemporaryLockRequest(uint resourceId, TasksOnBlueBerryResource.ResourceLockType lockType)
        {
            lock (_listOfTemporaryLock)
            {
                // Setting by key replaces an earlier lock type for the same resource, so each
                // resource appears once in the list.
                _listOfTemporaryLock[resourceId] = lockType;
            }

            // The request is recorded even when the manager refuses the lock now, so GetAllLocks
            // will try it again later; the result is not returned.
            BlueBerryReourceManager.GetInstance().LockResource(_task, resourceId, lockType);
        }

        /// <summary>
        /// Sets the permanent lock request.
        /// </summary>
        /// <param name="resourceId">The resource id.</param>
        /// <param name="lockType">Type of the lock.</param>
        public void SetPermanentLockRequest(uint resourceId, TasksOnBlueBerryResource.ResourceLockType lockType)
        {
            lock (_listOfPermanentLock)
            {
                _listOfPermanentLock[resourceId] = lockType;
            }
            BlueBerryReourceManager.GetInstance().LockResource(_task, resourceId, lockType);
        }

        /// <summary>
        /// Unlock Resource
        /// </summary>
        /// <param name="resourceId">Blueberry Resource Index to be unlocked</param>
        public void Unlock(uint resourceId)
        {
            // Removes the resource from both lists, so it is neither retried by GetAllLocks nor
            // unlocked again by ReleaseAllLocks.
            BlueBerryReourceManager.GetInstance().UnLockResource(_task, resourceId);

            lock (_listOfTemporaryLock)
            {
                _listOfTemporaryLock.Remove(resourceId);
            }

            lock (_listOfPermanentLock)
            {
                _listOfPermanentLock.Remove(resourceId);
            }
        }
    }
}
