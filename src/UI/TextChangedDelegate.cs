namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of a platform agnostic
    /// event delegate representing when the value of the text on
    /// a control changes.  Different controls implement this
    /// delegate in different ways regarding when, or how often, it is
    /// called.
    /// </summary>
    public delegate void TextChangedDelegate(object sender, TextChangeEventAgrs e);
}
