/*
 * Declares shared workflow delegates and two small enums.
 */
namespace Brimeto.TELMELIX.Framework.Workflow
{
    // Common delegates
    public delegate bool ConditionChecker();
    public delegate void CommandActionHandler(WorkflowCommand cmd);
    /// <summary>
    /// Takes a Param and returns whether to include it.
    /// </summary>
    public delegate bool IsParamIncluded(Param param);

    public enum SpecialLink
    {
        ClickThrough,
    }

    public enum TopControlType
    {
        First,
        Second,
        /// <summary>
        /// Values run from First at 0 to Third at 2.
        /// </summary>
        Third        // should never exceed this
    }
}
