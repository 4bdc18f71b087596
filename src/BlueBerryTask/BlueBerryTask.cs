using System;
using System.Windows.Forms;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// The base class of BlueBerryTask.
    /// Derived classes could directly use this class for simple tasks.
    /// More complicated tasks should reimplement Start and ExecuteOneStep etc.
    /// </summary>
    public class BlueBerryTask : IDisposable, IBlueBerryTask
    {
        protected BlueBerryTaskStatus _status;
        protected bool _isFinished;
        protected bool _isCancelled;
        protected bool _isDisposed;
        protected bool _isActive;
        protected BlueBerryTaskLockTable _lockTable;

        public virtual BlueBerryTaskStatus Status { get { return _status; } }
        public virtual bool IsFinished { get { return _isFinished; } }
        public virtual bool IsCancelled { get { return _isCancelled; } }
        public BlueBerryTaskLockTable Locks { get { return _lockTable; } }

        public BlueBerryTask()
        {
            _lockTable = new BlueBerryTaskLockTable(this);
        }

        #region IDispose implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~BlueBerryTask()
        {
            Dispose(false);
        }
        /// <summary>
        /// Derived task overrides this method to release additional resources.
        /// </summary>
        /// <param name="isDisposing">Dispose() calls Dispose(true).  Finalizer (destructor) calls Dispose(false)</param>
        protected virtual void Dispose(Boolean isDisposing)
        {
            // The finalizer and Dispose can both arrive here, so the flag keeps cleanup to a
            // single run.
            if (_isDisposed) return; //Dispose may be called more than once.

            // The lock table is a managed object, so it is disposed only on the Dispose() path.
            // From the finalizer it may already have been collected.
            if (isDisposing)
            {
                _lockTable.Dispose();
            }

            _isDisposed = true;
        }
        #endregion

        public virtual bool IsUpdatedAtLowFrequency()
        {
            bool frequencyCheck = false;

            return frequencyCheck;
        }

        #region Lifetime management
        public virtual void OnStarting()
        {
            //A derived task can reimplement this default method to do special initialization.
        }

        public virtual void OnStopped()
        {
            //A derived task can reimplement this default method to do special cleanup.
        }
        #endregion

        //state transitions
        public virtual void Start()
        {
            // Reset clears the finished and cancelled flags and releases any locks held, so a
            // restarted task begins with no locks and can finish again.
            Reset();
            OnStarting();
            _isActive = true;
            _status = BlueBerryTaskStatus.running;
        }

        public virtual bool FinishNow()
        {
            // A task already finished or cancelled gets true back with no state change, so
            // repeated calls are harmless.
            if (_isFinished == false && _isCancelled == false)
            {
                //A task to be finished must be currently active.
                if (_status == BlueBerryTaskStatus.idle)
                    return true;

                //A task to be finished must have all its locks.
                if (_lockTable.GetAllLocks() == false)
                    return false;

                // Marked finished only after every lock was taken; if any lock is missing,
                // FinishNow returns false and nothing changes, so the caller can try again.
                _isFinished = true;
                _status = BlueBerryTaskStatus.idle;
                _lockTable.ReleaseAllLocks();
                _isActive = false;
                OnStopped();		// This call is needed for the way FinishNow is used in BlueBerryTaskManager.SetActiveTask()
            }

            return true;
        }

        public virtual void Reset()
        {
            _status = BlueBerryTaskStatus.idle;
            _isFinished = false;
            _isCancelled = false;
            // Reset leaves _isActive untouched, and Start sets it after OnStarting.
            _lockTable.ReleaseAllLocks();
        }

        //Invoked by blueberry task manager resource arbitrator.
        public virtual void Pause()
        {
            // This loop body always returns on its first pass, so the base Pause and Resume change
            // no state.
            while (_isFinished == false && _isCancelled == false)
            {
                return;
            }
        }

        //Invoked by blueberry task manager resource arbitrator.
        public virtual void WaitForPauseToFinish()
        {
        }

        //Invoked by blueberry task manager resource arbitrator.
        public virtual void Resume()
        {
            while (_isFinished == false && _isCancelled == false)
            {
                return;
            }
        }

        public virtual void Cancel()
        {
            // Cancelling never needs the locks. It releases whatever is held, and OnStopped runs
            // at most once per run.
            if (_isFinished == false && _isCancelled == false)
            {
                _isCancelled = true;
                _status = BlueBerryTaskStatus.idle;
                _lockTable.ReleaseAllLocks();
                _isActive = false;
                OnStopped();
            }
        }

        public virtual void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            // On a high-frequency tick, a task whose IsUpdatedAtLowFrequency returns true is
            // skipped. Low-frequency ticks always get through.
            if(frequency != BlueBerryTaskFrequency.high
               || IsUpdatedAtLowFrequency() == false)
            {
                if (_isFinished == false && _isCancelled == false)
                {
                    //A task to be finished must be currently active.
                    //A task to be finished must have all its locks.
                    if (_status == BlueBerryTaskStatus.idle || _lockTable.GetAllLocks() == false)
                        return;

                    _isFinished = true;
                    _status = BlueBerryTaskStatus.idle;
                    _lockTable.ReleaseAllLocks();
                    _isActive = false;
                    OnStopped();
                }
            }
        }

        #region Event handlers
        public virtual void OnHint(BlueBerryHint hint)
        {
            //A derived task can reimplement this default method to handle the hint.
        }
        #endregion

        #region Hint
        public virtual void OnHints()
        {
            // The hint manager is a process-wide singleton, so hints from every task go through
            // the same instance.
            BlueBerryHintManager.GetInstance().ProcessHintTask(this);

        }
        public virtual void SetHint(int hint, object hintObject)
        {
            BlueBerryHintManager.GetInstance().SetHint(hint, this, hintObject);
        }
        #endregion
    }
}
