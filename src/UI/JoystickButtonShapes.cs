namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Define the shapes of the direction buttons on the JoystickControl control.
    /// </summary>
    public enum JoystickButtonShapes
    { 
        /// <summary>
        /// Circle shaped direction buttons.
        /// </summary>
        circle,
        /// <summary>
        /// Triangle shaped direction buttons.
        /// </summary>
        triangle
    };

}
