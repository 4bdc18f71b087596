/// <summary>
/// Declares a delegate taking AbortKeyEventArgs, and a two-value enum.
/// </summary>
internal delegate void InternalEventHandler(object sender, AbortKeyEventArgs args);

internal enum InternalState : int
{
    First = 0,
    Second = 1,
}
