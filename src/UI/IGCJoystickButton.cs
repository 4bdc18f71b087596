using System;
using System.Drawing;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of joystick button control.
    /// </summary>
    public interface IGCJoystickButton : IGCUIControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is pushed.
        /// </summary>
        /// <value><c>true</c> if pushed; otherwise, <c>false</c>.</value>
        bool Pushed { get; set; }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        AngleButtonDirections Direction { get; set; }

        /// <summary>
        /// Gets or sets the shape.
        /// </summary>
        /// <value>The shape.</value>
        JoystickButtonShapes Shape { get; set; }

        /// <summary>
        /// Gets or sets the color of the button.
        /// </summary>
        /// <value>The color of the button.</value>
        Color ButtonColor { get; set; }
    }

    /// <summary>
    /// Interface of joystick control.
    /// </summary>
    public interface IGCJoystickControl : IGCUIControl
    {
        /// <summary>
        /// Occurs when [up mouse up].
        /// </summary>
        event Action UpMouseUp;

        /// <summary>
        /// Occurs when [up mouse down].
        /// </summary>
        event Action UpMouseDown;

        /// <summary>
        /// Occurs when [down mouse up].
        /// </summary>
        event Action DownMouseUp;

        /// <summary>
        /// Occurs when [down mouse down].
        /// </summary>
        event Action DownMouseDown;

        /// <summary>
        /// Occurs when [left mouse up].
        /// </summary>
        event Action LeftMouseUp;

        /// <summary>
        /// Occurs when [left mouse down].
        /// </summary>
        event Action LeftMouseDown;

        /// <summary>
        /// Occurs when [right mouse up].
        /// </summary>
        event Action RightMouseUp;

        /// <summary>
        /// Occurs when [right mouse down].
        /// </summary>
        event Action RightMouseDown;

        /// <summary>
        /// Gets or sets the vertical value.
        /// </summary>
        /// <value>The vertical value.</value>
        int VerticalValue { get; set; }

        /// <summary>
        /// Occurs when [vertical value changed].
        /// </summary>
        event Action VerticalValueChanged;

        /// <summary>
        /// Gets or sets the horizontal value.
        /// </summary>
        /// <value>The horizontal value.</value>
        int HorizontalValue { get; set; }

        /// <summary>
        /// Occurs when [horizontal value changed].
        /// </summary>
        event Action HorizontalValueChanged;

        /// <summary>
        /// Presses the button down.
        /// </summary>
        void PressButtonDown();

        /// <summary>
        /// Presses the button up.
        /// </summary>
        void PressButtonUp();

        /// <summary>
        /// Presses the button left.
        /// </summary>
        void PressButtonLeft();

        /// <summary>
        /// Presses the button right.
        /// </summary>
        void PressButtonRight();

        /// <summary>
        /// Ups all buttons.
        /// </summary>
        void UpButtons();

        /// <summary>
        /// Adds the search button click handler.
        /// </summary>
        /// <param name="clickHandler">The click handler.</param>
        void AddSearchButtonHandler(System.EventHandler clickHandler);
    }
}
