/// <summary>
/// Contract for a progress dialog: a cancelled flag, a write-only title, and Update overloads
/// taking a percentage, a text, or a text with a percentage and an optional cancel text, plus
/// progress bar and teardown calls.
/// </summary>
public interface IProgressDialog
{
    bool IsCancelled { get; }
    void ShowDialog();
    void Start();
    Brimeto.Notelib.NLSmartString Title { set; }
    void Update(int iProgressPercentage);
    void Update(Brimeto.Notelib.NLSmartString waitingInfoText);
    void Update(Brimeto.Notelib.NLSmartString waitingInfoText, int iProgressPercentage);
    void Update(Brimeto.Notelib.NLSmartString waitingInfoText, Brimeto.Notelib.NLSmartString cancelText, int iProgressPercentage);
    void ShowProgressBar(bool bShow);
    void ShowProgressBar(bool bShow, bool bShouldResetWaitCursor);
    void EndAndDispose();
    void HideCancelButton();
}
