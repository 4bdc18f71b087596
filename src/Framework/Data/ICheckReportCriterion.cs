/*
 * One criterion in a check report. It supplies display strings for the question, the design and
 * measured values with their labels, and the tolerance. It also exposes its owning data model and
 * builds bottom UI controls from a given factory.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Data
{
    public interface ICheckReportCriterion
    {
        NLSmartString DisplayQuestion { get; }
        NLSmartString DisplayDesignValue { get; }
        bool DisplayDesignToleranceOnly { get; }
        NLSmartString DisplayDesignValueLabel { get; }
        NLSmartString DisplayMeasuredValue { get; }
        NLSmartString DisplayMeasuredValueLabel { get; }
        NLSmartString DisplayTolerance { get; }
        /// <summary>
        /// Nullable, so a criterion can carry no in/out tolerance state at all.
        /// </summary>
        CheckToleranceStates? ToleranceState { get; }
        ICheckReportDataModel DataModel { get; }
        bool WasDesignValueNotSupported { get;}

        IGCUIControl[] GetBottomControls(IGCUIFactory uiFactory);

        /// <summary>
        /// Takes the same MeasureChangeFlags that the data model's MeasuredLocationChanged event
        /// carries, so flags from that event can be tested here.
        /// </summary>
        bool IsAffectedByMeasurementChange( MeasureChangeFlags type);
    }
}
