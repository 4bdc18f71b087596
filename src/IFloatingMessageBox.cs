/// <summary>
/// Contract for a floating message box: text update, removal check, click event, location and size.
/// </summary>
public interface IFloatingMessageBox
{
    void UpdateText(Brimeto.Notelib.NLSmartString text);
    void EndAndDispose();
    bool IsMessageBoxRemoved();
    event System.Action messageBoxClickedAction;
    System.Drawing.Point MessageBoxLocation();
    void GetBoxSize(out double dWidth, out double dHeight);
}
