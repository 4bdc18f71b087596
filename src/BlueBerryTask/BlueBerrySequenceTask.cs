/*
 * Runs a chain of steps as one task, where each step wraps a child task and the sequence starts,
 * pauses, resumes or cancels only the current step's task. ExecuteOneStep advances one tick at a
 * time, while FinishNow runs the remaining chain at once. Both ask the step for its successor and,
 * on a change, unlock the old task's resources, unregister it from hints, optionally register the
 * new task and start it. Start clears the current step before calling OnStarting, so a first step
 * must be set there or the sequence finishes on its next tick with no work done.
 */
using System;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class BlueBerrySequenceTask : IDisposable, IBlueBerryTask, IBlueBerryTaskWithCancelRequest
    {
        protected bool _isDisposed;
        protected bool _isFinished;
        protected bool _isCancelled;
        /// <summary>
        /// Set by Start and cleared on finish or cancel, so an empty sequence finishes, and calls
        /// OnStopped, only once per start.
        /// </summary>
        protected bool _isStartSignal;
        /// <summary>
        /// True only between a StartCancelRequest that reached a running step and the
        /// WaitForCancelToFinish that completes it.
        /// </summary>
        private bool _isCancelRequested;
        /// <summary>
        /// The current step; null means idle, whether not started, done or cancelled.
        /// </summary>
        protected BlueBerrySequenceTaskStep _nextStep;
        /// <summary>
        /// When set, each step's task is registered with the hint manager as it starts;
        /// unregistering on a transition happens regardless of this flag.
        /// </summary>
        protected bool m_bRegisterForHints;

        #region Construct and Destruct
        ~BlueBerrySequenceTask()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the object disposed; a second call returns at once.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_isDisposed)
                return;

            _isDisposed = true;
        }
        #endregion

        #region Property and Data

        public void SetRegisterHints(bool bRegisterForHints)
        {
            m_bRegisterForHints = bRegisterForHints;
        }


        /// <summary>
        /// Status depends only on whether a step is current, so a finished or cancelled sequence
        /// also reports idle.
        /// </summary>
        public virtual BlueBerryTaskStatus Status
        {
            get
            {
                BlueBerryTaskStatus status;
                if (_nextStep != null)
                    status = BlueBerryTaskStatus.running;
                else
                    status = BlueBerryTaskStatus.idle;

                return status;
            }
        }

        public virtual bool IsFinished
        {
            get
            {
                return _isFinished;
            }
        }

        public virtual bool IsCancelled
        {
            get
            {
                return _isCancelled;
            }
        }
        #endregion

        #region BlueBerry Task Life Circle APIs
        /// <summary>
        /// Leaves _isStartSignal and the hint registration flag untouched.
        /// </summary>
        public virtual void Reset()
        {
            _isFinished = false;
            _isCancelled = false;
            _nextStep = null;
        }

        public virtual void OnStarting() { }//Do nothing by default

        public virtual void OnStopped() { }//Do nothing by default

        public virtual void Start()
        {
            Reset();
            OnStarting();

            if (null != _nextStep)
            {
                if (m_bRegisterForHints)
                    BlueBerryHintManager.GetInstance().RegisterTask(_nextStep.Task);

                _nextStep.Task.Start();
            }

            _isStartSignal = true;
        }

        /// <summary>
        /// Returns false as soon as a step's task cannot finish now, leaving that step current so a
        /// later call resumes from it.
        /// </summary>
        public virtual bool FinishNow()
        {
            if (_isFinished || _isCancelled)
                return true;

            if (null == _nextStep)
            {
                if (_isStartSignal)
                {
                    _isFinished = true;
                    _isStartSignal = false;
                    OnStopped();
                }
                return true;
            }

            if (BlueBerryTaskStatus.idle == Status)
                return true;

            while (null != _nextStep)
            {
                if (false == _nextStep.Task.FinishNow())
                    return false;

                //Finish Current Step, Go to next Step
                // The task is taken before ExecuteToNext, which clears it when the step disposes it.
                IBlueBerryTask stepTask = _nextStep.Task;
                // Steps are driven at low frequency here; a step that returns itself keeps the
                // loop calling FinishNow on the same task.
                BlueBerrySequenceTaskStep nextStep = _nextStep.ExecuteToNext(BlueBerryTaskFrequency.low);
                if (nextStep != _nextStep)
                {//Transistion to another state
                    BlueBerryReourceManager.GetInstance().UnLockTaskResources(stepTask);
                    BlueBerryHintManager.GetInstance().UnregisterTask(stepTask); //Disable hints process for curreent step
                }

                if (nextStep != _nextStep)
                {//Transistion to another state
                    if (null != nextStep)
                    {
                        if (m_bRegisterForHints)
                            BlueBerryHintManager.GetInstance().RegisterTask(nextStep.Task);
                        nextStep.Task.Start();
                    }
                }
                _nextStep = nextStep;
            }

            _isFinished = true;
            _isStartSignal = false;
            OnStopped();
            return true;
        }

        public virtual void Pause()
        {
            if (false == _isFinished
                && false == IsCancelled)
            {
                if (BlueBerryTaskStatus.idle != Status)
                {
                    if (null != _nextStep)
                        _nextStep.Task.Pause();
                }
            }
        }

        public virtual void WaitForPauseToFinish()
        {
            if (false == _isFinished
                && false == IsCancelled)
            {
                if (BlueBerryTaskStatus.idle != Status)
                {
                    if (null != _nextStep)
                        _nextStep.Task.WaitForPauseToFinish();//wait for Pause to Finish
                }
            }
        }

        public virtual void Resume()
        {
            if (false == _isFinished
                && false == IsCancelled)
            {
                if (null != _nextStep)
                    _nextStep.Task.Resume();
            }
        }

        public virtual void Cancel()
        {
            StartCancelRequest();
            WaitForCancelToFinish();
        }

        /// <summary>
        /// Clearing _isStartSignal even with no current step means a started but empty sequence
        /// will not later report finished.
        /// </summary>
        public virtual void StartCancelRequest()
        {
            _isCancelRequested = false;
            if (!_isFinished && !IsCancelled)
            {
                _isStartSignal = false;
                if (_nextStep != null)
                {
                    // Only a running step leads to a recorded request; otherwise
                    // WaitForCancelToFinish does nothing.
                    _nextStep.Task.Cancel();
                    _isCancelRequested = true;
                }
            }
        }

        /// <summary>
        /// Releases the cancelled step's resources and hints, then marks the sequence cancelled and
        /// calls OnStopped once.
        /// </summary>
        public virtual void WaitForCancelToFinish()
        {
            if (_isCancelRequested)
            {
                BlueBerryReourceManager.GetInstance().UnLockTaskResources(_nextStep.Task);
                BlueBerryHintManager.GetInstance().UnregisterTask(_nextStep.Task); //Disable hints process for curreent step
                _nextStep = null; // no step runs any more, so Status reports idle
                _isCancelled = true;
                OnStopped();
                _isCancelRequested = false;
            }
        }

        /// <summary>
        /// With steps A then B, A returns itself while working; when it returns B, A's task is
        /// unlocked and unregistered and B's task is started; when B returns null the sequence
        /// finishes.
        /// </summary>
        public virtual void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            if (false == _isFinished && false == _isCancelled)
            {
                // A start with no first step completes on its first tick.
                if (null == _nextStep && _isStartSignal)
                {
                    _isFinished = true;
                    _isStartSignal = false;
                    OnStopped();
                }
                else if (Status != BlueBerryTaskStatus.idle)
                {
                    // The frequency is handed to the step, which returns itself while still
                    // working or its successor when done. The task is taken first, since a step that
                    // disposes its task clears it.
                    IBlueBerryTask stepTask = _nextStep.Task;
                    BlueBerrySequenceTaskStep nextStep = _nextStep.ExecuteToNext(frequency);
                    // Resources and hints are released only on a real transition, never while the
                    // step keeps returning itself.
                    if (nextStep != _nextStep)
                    {//Transistion to another state
                        BlueBerryReourceManager.GetInstance().UnLockTaskResources(stepTask);
                        BlueBerryHintManager.GetInstance().UnregisterTask(stepTask); //Disable hints process for curreent step
                    }

                    if (nextStep != _nextStep)
                    {//Transistion to another state
                        if (null != nextStep)
                        {
                            if (m_bRegisterForHints)
                                BlueBerryHintManager.GetInstance().RegisterTask(nextStep.Task);
                            nextStep.Task.Start();
                        }
                    }
                    _nextStep = nextStep;
                    if (null == _nextStep)
                    {
                        _isFinished = true;
                        _isStartSignal = false;
                        OnStopped();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Ignores hints by default.
        /// </summary>
        public virtual void OnHint(BlueBerryHint hint)
        {
        }

        /// <summary>
        /// Passes this task to the hint manager's ProcessHintTask.
        /// </summary>
        public virtual void OnHints()
        {
            BlueBerryHintManager.GetInstance().ProcessHintTask(this);
        }
    }
}
