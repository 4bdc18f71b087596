/*
 * Declares the contracts for a task object. IBlueBerryTask pairs a status and finished and
 * cancelled flags with start, pause, resume, cancel, reset, single-step and hint calls.
 * IBlueBerryTaskWithCancelRequest adds StartCancelRequest and WaitForCancelToFinish.
 */
namespace Brimeto.TELMELIX.BlueBerryTask
{
    public delegate void BlueBerryTaskDataItemRemover(object p0);

    public enum BlueBerryTaskFrequency : int
    {
        low = 0,
        high = 1,
    }

    public enum BlueBerryTaskStatus : int
    {
        idle = 0,
        running = 1,
    }

    public interface IBlueBerryTask : System.IDisposable
    {
        BlueBerryTaskStatus Status { get; }
        bool IsFinished { get; }
        bool IsCancelled { get; }
        void Start();
        bool FinishNow();
        void Reset();
        void Pause();
        void WaitForPauseToFinish();
        void Resume();
        void Cancel();
        void ExecuteOneStep(BlueBerryTaskFrequency frequency);
        void OnHint(BlueBerryHint hint);
        void OnHints();
    }

    /// <summary>
    /// Listing System.IDisposable again changes nothing, because IBlueBerryTask already inherits
    /// it.
    /// </summary>
    public interface IBlueBerryTaskWithCancelRequest : System.IDisposable, IBlueBerryTask
    {
        void StartCancelRequest();
        void WaitForCancelToFinish();
    }
}
