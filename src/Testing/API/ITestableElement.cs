using System.Collections.Generic;

namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// An element that test automation can find by id and query for its automation properties.
    /// </summary>
    public interface ITestableElement
    {
        string AutomationID { get; set; }

        string AutomationName { get; set; }

        /// <summary>
        /// References to the controls under this element whose automation id is the given one.
        /// </summary>
        IEnumerable<ITestElementReference> FindMatchingControls(string id);

        /// <summary>
        /// Adds the automation properties this element supports to the list.
        /// </summary>
        void GetSupportedAutomationProperties(List<TestAutomationProperties> properties);
    }
}
