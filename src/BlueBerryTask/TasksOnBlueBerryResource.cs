/*
 * Keeps a list of the tasks that hold a lock on one resource and the kind of lock they hold. Lock
 * grants a first lock of any kind and fixes the shared lock type; after that it admits more
 * holders only when the held and the requested locks are both ReadLock. UnLock drops a holder, so
 * each successful Lock needs a matching UnLock before a write or mutex lock can be granted again.
 */
using System.Collections.Generic;
using System.Threading; 

namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class TasksOnBlueBerryResource
    {
        #region Enumerators
        public enum ResourceLockType
        {
            ReadLock,
            WriteLock,
            MutexLock
        }
        #endregion
        #region Properties
        /// <summary>
        /// Holders of the current lock; the same task can appear more than once if it takes several
        /// read locks.
        /// </summary>
        protected List<IBlueBerryTask> _List = new List<IBlueBerryTask>();
        public ResourceLockType LockType { get; private set; }
        #endregion
        #region public Methods
        public int LockCount()
        {
            return _List.Count;
        }

        public bool IsLocked(IBlueBerryTask task)
        {
            return _List.Exists(delegate(IBlueBerryTask currentBbtask) { return currentBbtask == task; });
        }

        public void UnLock(IBlueBerryTask task)
        {
            lock (_List)
            {
                // Removing a task that holds no lock does nothing; after a task has locked twice,
                // one call removes only one entry.
                if ((IsLocked(task) == true))
                {
                    _List.Remove(task);
                }
            }
        }

        /// <summary>
        /// Lock holds both the instance monitor and the _List monitor, while UnLock takes only the
        /// _List monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool Lock(IBlueBerryTask task, ResourceLockType lockType)
        {
            bool ret = false;
            lock (_List)
            {
                if (LockCount() == 0)
                {
                    // Only the first holder sets LockType, and the value stays after the list
                    // empties until the next first lock replaces it.
                    LockType = lockType;
                    _List.Add(task);
                    ret = true;
                }
                else
                {
                    // For example, a held ReadLock plus a requested ReadLock is granted, a held
                    // ReadLock plus a requested WriteLock is refused, and a held WriteLock or
                    // MutexLock refuses every request.
                    if ((LockType != ResourceLockType.ReadLock) || (lockType != ResourceLockType.ReadLock))
                    {
                        ret = false;
                    }
                    else
                    {
                        _List.Add(task);
                        ret = true;
                    }
                }
            }
            return ret;
        } 
        #endregion
    }
}
