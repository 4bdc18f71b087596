using System;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{    
    /// <summary>
    /// Interface of enter bearing or azimuth control.
    /// </summary>
    public interface IGCEnterBearingOrAzimuthControl : IGCEditableDoubleValueControl
    {
        /// <summary>
        /// Enables the pick or measure point button.
        /// </summary>
        /// <param name="clickAction">The event handler of clicking.</param>
        /// <returns>Whether the operation succeed or not.</returns>
        bool EnablePickOrMeasurePointButton(Action clickAction);
    }

    /// <summary>
    /// Interface of enter height or elevation control.
    /// </summary>
    public interface IGCEnterHeightOrElevationControl : IGCEditableDoubleValueControl
    {
        /// <summary>
        /// Occurs when click down arrow button.
        /// </summary>
        event EventHandler OnClickArrowButton;

        /// <summary>
        /// Gets the current type.
        /// </summary>
        DoubleValueType GetCurrentType();

        /// <summary>
        /// Gets the current elevation.
        /// </summary>
        double GetCurrentElevation();

        /// <summary>
        /// Gets the current height.
        /// </summary>
        double GetCurrentHeight();

        /// <summary>
        /// Sets the height and elevation.
        /// </summary>
        /// <param name="dHeight">The height.</param>
        /// <param name="dElevation">The elevation.</param>
        void SetHeightElevation(double dHeight, double dElevation);

        /// <summary>
        /// Sets the type of the current.
        /// </summary>
        /// <param name="type">The type.</param>
        void SetCurrentType(DoubleValueType type);

        /// <summary>
        /// Closes the drop down.
        /// </summary>
        void CloseDropDown();
    }

    /// <summary>
    /// Interface of enter pressure control.
    /// </summary>
    public interface IGCEnterPressureControl : IGCEditableDoubleValueControl
    {
        /// <summary>
        /// Gets the current unit.
        /// </summary>
        PressureUnits GetCurrentUnit();
    }

    /// <summary>
    /// Interface of enter slope control.
    /// </summary>
    public interface IGCEnterSlopeControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the slope.
        /// </summary>
        /// <value>The slope.</value>
        double Slope { get; set; }

        /// <summary>
        /// Gets or sets the v dist.
        /// </summary>
        /// <value>The v dist.</value>
        double VDist { get; set; }

        /// <summary>
        /// Gets or sets the elevation.
        /// </summary>
        /// <value>The elevation.</value>
        double Elevation { get; set; }

        /// <summary>
        /// Gets or sets the surface elevation. for most case, just elevation + height.
        /// </summary>
        /// <value>
        /// The surface elevation.
        /// </value>
        double SurfaceElevation { get; set; }

        /// <summary>
        /// Recalculates the slope.
        /// </summary>
        /// <returns>Whether the operation succeed or not.</returns>
        bool RecalculateSlope();

        /// <summary>
        /// Gets or sets the slope method value.
        /// </summary>
        /// <value>The slope method value.</value>
        SlopeMethod SlopeMethodValue { get; set; }

        /// <summary>
        /// Recalculates the slope for ties.
        /// </summary>
        /// <returns>Whether the operation succeed or not.</returns>
        bool RecalculateSlopeForTies();

        /// <summary>
        /// Occurs when [value editing].
        /// </summary>
        event EventHandler ValueEditing;

        /// <summary>
        /// Occurs when [value edited].
        /// </summary>
        event EventHandler ValueEdited;

        /// <summary>
        /// Occurs when [on slope method changed].
        /// </summary>
        event OnSlopeMethodChangeHandler OnSlopeMethodChanged;

        /// <summary>
        /// Links the slope method.
        /// </summary>
        /// <param name="anotherSlopeMethod">Another slope method.</param>
        void LinkSlopeMethod(IGCEnterSlopeControl anotherSlopeMethod);

        /// <summary>
        /// Called when [slope method change].
        /// </summary>
        /// <param name="eSlopeMethod">The e slope method.</param>
        void OnSlopeMethodChange(SlopeMethod eSlopeMethod);
    }

    /// <summary>
    /// Interface of enter station control.
    /// </summary>
    public interface IGCEnterStationControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets a text containing a description or name for the station being edited.
        /// </summary>
        /// <value>The station name text.</value>
        NLSmartString LabelText { get; set; }

        /// <summary>
        /// Determines whether [left align box] is enabled.
        /// </summary>
        /// <value><c>true</c> if [left align box]; otherwise, <c>false</c>.</value>
        bool LeftAlignBox { get; set; }

        /// <summary>
        /// Gets or sets the station value to edit.
        /// </summary>
        /// <value>The station value text.</value>
        NLSmartString CurrentStation { get; set; }

        /// <summary>
        /// Determines whether the control spans the entire width of the controls it contains
        /// or is size to its content.
        /// </summary>
        UIControlWidthType EditBoxWidthType { get; set; }

        /// <summary>
        /// Occurs when the increasing button is pushed.
        /// </summary>
        event EventHandler OnPlusButton;

        /// <summary>
        /// Occurs when the decreasing button is pushed.
        /// </summary>
        event EventHandler OnMinusButton;
    }

    /// <summary>
    /// Interface of enter temperature control.
    /// </summary>
    public interface IGCEnterTemperatureControl : IGCEditableDoubleValueControl
    {
        /// <summary>
        /// Gets the current unit.
        /// </summary>
        TemperatureUnits GetCurrentUnit();
    }
}
