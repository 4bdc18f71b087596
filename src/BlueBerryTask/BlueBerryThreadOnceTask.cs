namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class BlueBerryThreadOnceTask : BlueBerryTask, System.IDisposable, IBlueBerryTask, IBlueBerryTaskWithCancelRequest
    {
        #region Private member variables
        protected Notelib.NLManualResetEvent _eventForPause = new Notelib.NLManualResetEvent(false);
        protected Notelib.NLManualResetEvent _eventForCancel = new Notelib.NLManualResetEvent(false);
        protected Notelib.NLManualResetEvent _eventForResume = new Notelib.NLManualResetEvent(false);
        protected Notelib.NLManualResetEvent _eventForFinish = new Notelib.NLManualResetEvent(false);
        protected Notelib.NLManualResetEvent _eventForBeingPaused = new Notelib.NLManualResetEvent(false);
        // true for the task has been started and not been terminated yet
        private volatile bool _isStarted;
        // true once the task thread has been started since the last reset
        private volatile bool _hasRunOnce;
        private volatile bool _isPaused;
        // true for the task has been cancelled and not been terminated yet
        private volatile bool _isCancelStarted;
        // true once the background thread has been queued
        private bool _isThreadCreated;
        private Notelib.NLManualResetEvent _eventForThreadStart = new Notelib.NLManualResetEvent(false);
        private Notelib.NLManualResetEvent _eventForThreadTerminate = new Notelib.NLManualResetEvent(false);
        private Notelib.NLManualResetEvent _eventForThreadEnd = new Notelib.NLManualResetEvent(false);
        // Held by the worker from its finish signal until it has cleared its start state, and by
        // CreateThread, so a restart seen at the finish signal is not cleared by the worker.
        private readonly object _threadStateLock = new object();
        #endregion
        public override bool IsUpdatedAtLowFrequency()
        {
            return true;
        }
        /// <summary>
        /// Called when the task is about to start
        /// </summary>
        public override void OnStarting()
        {
            return;
        }
        #region Public methods and virtual methods
        // Starts the task. 
        public override void Start()
        {
            Reset();

            OnStarting();

            _isActive = true;

            // If not every lock can be had, the thread is started later by ExecuteOneStep or
            // FinishNow, since _hasRunOnce is still false.
            if (_lockTable.GetAllLocks())
            {
                CreateThread();
            }
            _status = BlueBerryTaskStatus.running;
        }
        // Finish the task. This function blocks the caller until the task is really finished.
        // Return false if the locks can't be obtained.
        public override bool FinishNow()
        {
            if (_isFinished ||
                _isCancelled)
            {
                return true;
            }
            if (_status == BlueBerryTaskStatus.idle)
            {
                return true;
            }
            if (!_lockTable.GetAllLocks())
            {
                return false;
            }
            // A running worker may be parked in ThreadWaitForResume; setting resume lets it reach
            // the end instead of blocking this wait forever.
            if (_isStarted)
            {
                _eventForResume.Set();
            }
            else if (!_hasRunOnce)
            {
                CreateThread();
            }
            // Blocks the calling thread until the worker signals; there is no timeout.
            _eventForFinish.WaitOne();
            _eventForFinish.Reset();
            _isFinished = true;
            _status = BlueBerryTaskStatus.idle;
            _lockTable.ReleaseAllLocks();
            _isActive = false;
            OnStopped();
            return true;
        }
        // Reset the internal state of this task.
        public override void Reset()
        {
            if (_isStarted)
            {
                // Cancel is called only for a task that is still running; a finished or cancelled
                // task is just reset.
                if (!IsFinished && !IsCancelled)
                {
                    if (_isActive)
                    {
                        // call Cancel() if the task is still active and Reset() is called without
                        // stopping the task.
                        Cancel();
                    }
                }
            }

            base.Reset();

            // reset event objects when starting
            _eventForPause.Reset();
            _eventForCancel.Reset();
            _eventForResume.Reset();
            _eventForFinish.Reset();
            _eventForBeingPaused.Reset();
            // Locks are released here, so a new Start must get all of them again before the worker
            // runs.
            _lockTable.ReleaseAllLocks();
            _hasRunOnce = false;
            _isPaused = false;
        }
        // Pause the task execution
        public override void Pause()
        {
            if (!_isFinished && !IsCancelled)
            {
                if (_status != BlueBerryTaskStatus.idle)
                {
                    if (_isStarted)
                    {
                        if (!_isPaused)
                        {
                            _eventForPause.Set();
                        }
                    }
                }
            }
        }

        public override void WaitForPauseToFinish()
        {
            Notelib.NLManualResetEvent[] eventsForWaitPause = new Notelib.NLManualResetEvent[2];
            eventsForWaitPause[0] = _eventForFinish;
            eventsForWaitPause[1] = _eventForBeingPaused;
            int index;
            do
            {
                // wait until the task is finished or paused, as long as the thread is executing
                index = Notelib.NLEventWaitHandle.WaitAny(eventsForWaitPause, 3);
            } while (index != 0 && index != 1 && _isStarted);
            // Index 0 means the work finished before it paused, so the end-of-task bookkeeping
            // runs here.
            if (index == 0)
            {
                // The task execution has finished before it could be paused.
                _eventForFinish.Reset();
                _isFinished = true;
                _status = BlueBerryTaskStatus.idle;
                _lockTable.ReleaseAllLocks();
                _isActive = false;
                OnStopped();
            }
            // Any result other than 1 is a finish or a timeout; the task is then not marked
            // paused.
            if (index != 1)
            {
                return;
            }
            _eventForBeingPaused.Reset();
            _isPaused = true;
        }
        // Resume the task execution
        public override void Resume()
        {
            _isPaused = false;
            if (!_isFinished && !IsCancelled)
            {
                if (_isStarted)
                {
                    _eventForResume.Set();
                }
            }
        }
        // Cancel the task.
        public override void Cancel()
        {
            StartCancelRequest();
            WaitForCancelToFinish();
        }
        // Request the cancellation, and return immediately
        // The task will abort after the end of the current processing step.
        // Use WaitForCancelToFinish() to know that the task is completed
        public void StartCancelRequest()
        {
            // Cleared first so that WaitForCancelToFinish returns at once when the task was
            // already finished or cancelled.
            _isCancelStarted = false;
            _isPaused = false;
            if (!_isFinished && !IsCancelled)
            {
                if (_isStarted)
                {
                    _eventForCancel.Set();
                }
                // Set even when the worker has not started, so the wait step still marks the task
                // cancelled and releases its locks.
                _isCancelStarted = true;
            }
        }

        // Wait for the task to end when a task cancellation is requested
        // See StartCancelRequest()
        public void WaitForCancelToFinish()
        {
            if (!_isCancelStarted)
                return;
            bool b;
            if (_isStarted)
            {
                // Checks once with no wait; the loop then polls every 3 ms and stops when the
                // worker clears _isStarted.
                b = _eventForFinish.WaitOne(0);
                while (!b && _isStarted)
                {
                    b = _eventForFinish.WaitOne(3);
                }
            }
            // _eventForFinish is signaled first in the case that the 
            // cancellation request was received just after the task execution ends.
            _eventForFinish.Reset();
            _isCancelled = true;
            _status = BlueBerryTaskStatus.idle;
            _lockTable.ReleaseAllLocks();
            _isActive = false;
            OnStopped();
            _isCancelStarted = false;
        }
        #endregion

        #region Protected virtual methods
        public virtual void MainThreadExecute()
        {
        }

        public override void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            // A low-frequency task ignores high-frequency ticks, so it advances only on
            // low-frequency calls.
            if (frequency == BlueBerryTaskFrequency.high)
            {
                if (IsUpdatedAtLowFrequency())
                {
                    return;
                }
            }
            if (_isFinished ||
                _isCancelled)
            {
                return;
            }
            if (_status == BlueBerryTaskStatus.idle)
            {
                return;
            }

            // Until every lock is held the thread is not started, and the step is tried again on
            // the next call.
            if (!_lockTable.GetAllLocks())
            {
                return;
            }

            if (!_isStarted && !_hasRunOnce)
            {
                CreateThread();
            }

            if (_isStarted)
            {
                // A zero timeout only checks the event; while the worker is busy the main loop
                // keeps running and releases only its temporary locks.
                if (!_eventForFinish.WaitOne(0))
                {
                    // the task thread is still executing
                    MainThreadExecute();
                    _lockTable.ReleaseTemporaryLocks();
                    return;
                }
            }
            // Manual-reset event: clearing it here stops the next run from looking finished at
            // once.
            _eventForFinish.Reset();
            _isFinished = true;
            _status = BlueBerryTaskStatus.idle;
            _lockTable.ReleaseAllLocks();
            _isActive = false;
            OnStopped();
        }

        protected virtual void CreateThread()
        {
            lock (_threadStateLock)
            {
                // Set before the thread is woken or queued, so ExecuteOneStep and the waiters treat
                // the task as running from this point.
                _isStarted = true;

                // The pooled thread is queued only once per object; later runs reuse the parked thread
                // through _eventForThreadStart.
                if (_isThreadCreated)
                {
                    // wake up the waiting background thread
                    _eventForThreadStart.Set();
                }
                else
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(ThreadPoolCallback);
                    _isThreadCreated = true;
                }
            }
            // Stops ExecuteOneStep and FinishNow from starting the work again until Reset clears
            // this flag.
            _hasRunOnce = true;
        }

        /// <summary>
        /// Worker loop on a pooled thread: runs the work once, signals _eventForFinish, then parks
        /// until CreateThread wakes it for another run or Dispose sets _eventForThreadTerminate.
        /// </summary>
        protected void ThreadStart()
        {
            int index;
            do
            {
                // A cancel that arrives before the worker begins skips ThreadExecute, but finish
                // is still signalled so the main loop sees the task end.
                if (!_eventForCancel.WaitOne(0))
                {
                    ThreadExecute();
                }
                lock (_threadStateLock)
                {
                    // Finish must be signalled before _isStarted goes false; waiters that poll
                    // _isStarted would otherwise stop waiting without seeing the finish signal.
                    _eventForFinish.Set();
                    _isStarted = false;
                    // Clears a start signal left from before this run, so the thread does not begin a
                    // second run straight away.
                    _eventForThreadStart.Reset();
                }

                Notelib.NLManualResetEvent[] eventsForWaitExecute = new Notelib.NLManualResetEvent[2];
                eventsForWaitExecute[0] = _eventForThreadStart;
                eventsForWaitExecute[1] = _eventForThreadTerminate;
                index = Notelib.NLEventWaitHandle.WaitAny(eventsForWaitExecute);
                if (index == 0)
                {
                    _eventForThreadStart.Reset();
                }
            } while (index != 1);
            _eventForThreadEnd.Set();
        }
        // get commands during thread having task execution
        protected void ThreadGetCommands(out bool isCancelled, out bool isPaused)
        {
            isCancelled = false;
            isPaused = false;
            Notelib.NLManualResetEvent[] eventsToPause = new Notelib.NLManualResetEvent[2];
            eventsToPause[0] = _eventForCancel;
            eventsToPause[1] = _eventForPause;
            // Zero timeout: checks for pending commands without blocking the work. Cancel takes
            // priority over pause, since WaitAny returns the lowest signalled index.
            int index = Notelib.NLEventWaitHandle.WaitAny(eventsToPause, 0);
            if (index == 0)
            {
                isCancelled = true;
                _eventForCancel.Reset();
            }
            if (index != 1)
            {
                return;
            }
            isPaused = true;
            _eventForPause.Reset();
            // Tells WaitForPauseToFinish on the main thread that the worker has stopped.
            _eventForBeingPaused.Set();
        }
        // Waits for resume. 
        protected void ThreadWaitForResume(out bool isCancelled)
        {
            isCancelled = false;
            Notelib.NLManualResetEvent[] eventsForWaitForResume = new Notelib.NLManualResetEvent[2];
            eventsForWaitForResume[0] = _eventForCancel;
            eventsForWaitForResume[1] = _eventForResume;
            // Waits with no timeout; only cancel or resume wakes the worker from here.
            int index = Notelib.NLEventWaitHandle.WaitAny(eventsForWaitForResume);
            if (index == 0)
            {
                isCancelled = true;
                _eventForCancel.Reset();
            }
            if (index == 1)
            {
                _eventForResume.Reset();
            }
        }
        protected virtual void ThreadExecute()
        {
            bool isCancelled, isPaused;
            ThreadGetCommands(out isCancelled, out isPaused);
            if (isCancelled) return;

            if (!isPaused)
            {
                return;
            }
            ThreadWaitForResume(out isCancelled);
        }
        // Disposes this object.
        protected override void Dispose(bool isDisposing)
        {
            if (!_isDisposed)
            {
                // The worker must be released before terminate is set, or it could stay blocked in
                // pause. The end wait is limited to 100 ms so Dispose cannot hang.
                Cancel();
                _eventForThreadTerminate.Set();
                _eventForThreadEnd.WaitOne(100);
            }
            // The base sets _isDisposed after disposing the lock table.
            base.Dispose(isDisposing);
        }
        #endregion

        private void ThreadPoolCallback(object state)
        {
            ThreadStart();
        }
    }
}
