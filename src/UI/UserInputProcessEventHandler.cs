
/*
 * Gives the handler signature for events that carry UserInputProcessEventArgs.
 */
namespace Brimeto.TELMELIX.UI
{
    public delegate void UserInputProcessEventHandler(object sender, UserInputProcessEventArgs e);
}
