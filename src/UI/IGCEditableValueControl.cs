using System;
using System.Drawing;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of editable value control.
    /// </summary>
    public interface IGCEditableValueControl : IGCLabeledControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether [left align box is enabled].
        /// </summary>
        /// <value><c>true</c> if [left align box]; otherwise, <c>false</c>.</value>
        bool LeftAlignBox { get; set; }

        /// <summary>
        /// Gets or sets the color of the name text.
        /// </summary>
        /// <value>The color of the name text.</value>
        Color NameTextColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the value text.
        /// </summary>
        /// <value>The color of the value text.</value>
        Color ValueTextColor { get; set; }

        /// <summary>
        /// Gets or sets the max length of the text.
        /// Sets the maximum number of characters that this instance will accept.
        /// </summary>
        /// <value>The length of the max.</value>
        /// <exception cref="T:ArgumentOutOfRangeException">The value specified for a set operation is less than 0.</exception>
        int MaxLength { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use password mask].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use password mask]; otherwise, <c>false</c>.
        /// </value>
        bool UsePasswordMask { get; set; }

        /// <summary>
        /// Sets the validation.
        /// </summary>
        /// <param name="dataValidation">The data validation.</param>
        void SetValidation(IDataValidation dataValidation);

        /// <summary>
        /// Occurs when control get invalid data.
        /// </summary>
        event EventHandler OnInvalidData;

        /// <summary>
        /// Occurs when data validate successfully.
        /// </summary>
        event EventHandler DataValidated;

        /// <summary>
        /// Occurs when text control is editing.
        /// </summary>
        event EventHandler ValueEditing;

        /// <summary>
        /// Occurs when text control's editing is done.
        /// </summary>
        event EventHandler ValueEdited;

        /// <summary>
        /// Occurs when [text changed].
        /// </summary>
        event EventHandler TextChanged;

        /// <summary>
        /// Occurs when editorial modified and outside verification needed.
        /// </summary>
        event DataVerificationEventHandler OnVerifyData;

        /// <summary>
        /// Add the control on the editable right side.
        /// </summary>
        /// <param name="control">The control to add.</param>
        void AddRightSideControl(IGCUIControl control);
    }
}
