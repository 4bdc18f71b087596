namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// This is hold next task along the further step for blueberry task execution
    /// </summary>
    public class BlueBerrySequenceTaskStep
    {
        /// <summary>
        /// The task this step drives; cleared to null once OnStopped has disposed it, so the step
        /// cannot be executed again after that.
        /// </summary>
        protected IBlueBerryTask _task;
        protected bool _disposeTask;
        protected BlueBerrySequenceTaskStep _nextStep;

        /// <summary>
        /// Initialize an instance of the <see cref="BlueBerrySequenceTaskStep" /> class.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        public BlueBerrySequenceTaskStep(IBlueBerryTask task)
        {
            _task = task;
            _disposeTask = false;
        }

        /// <summary>
        /// Initialize an instance of the <see cref="BlueBerrySequenceTaskStep" /> class.
        /// </summary>
        /// <param name="task">
        /// The task.
        /// </param>
        /// <param name="disposeTask">
        /// Define if allowed to destroy task company with this task step or not.
        /// </param>
        public BlueBerrySequenceTaskStep(IBlueBerryTask task, bool disposeTask)
        {
            _task = task;
            _disposeTask = disposeTask;
        }

        /// <summary>
        /// Blueberry task
        /// </summary>
        public IBlueBerryTask Task
        {
            get
            {
                return _task;
            }
        }

        /// <summary>
        /// Called when task stopped
        /// </summary>
        public virtual void OnStopped()
        {
            // Only a step built with disposeTask true disposes its task; otherwise the task stays
            // alive for the caller to reuse or dispose.
            if (_disposeTask)
            {
                _task.Dispose();
                _task = null;
            }
        }


        /// <summary>
        /// Set next task
        /// </summary>
        /// <param name="nextStep">
        /// The next step.
        /// </param>
        public void SetNextTask(BlueBerrySequenceTaskStep nextStep)
        {
            _nextStep = nextStep;
        }


        /// <summary>
        /// Executes to next.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual BlueBerrySequenceTaskStep ExecuteToNext(BlueBerryTaskFrequency frequency)
        {
            // Runs one step of the task per call; the caller keeps calling with the returned step
            // until it gets null.
            _task.ExecuteOneStep(frequency);

            if (!_task.IsFinished)
            {
                // An unfinished task that is not cancelled keeps this step current, so the next
                // call runs the same task again.
                if (!_task.IsCancelled)
                {
                    return this;
                }

                // A cancelled task ends the whole chain: no later step runs, and null is returned.
                OnStopped();
                return null;
            }

            // A step that names itself as next loops on its own task, so the task must not be
            // disposed here or the next call would use a disposed task.
            if (_nextStep != this)
            {
                OnStopped();
            }
            // Null when no next step was set, which ends the chain just like a cancellation.
            return _nextStep;
        }
    }
}
