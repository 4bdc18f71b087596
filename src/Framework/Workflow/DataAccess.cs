namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Access level of a data item held by <see cref="BaseWorkflowArgs"/>.
    /// </summary>
    public enum DataAccess
    {
        /// <summary>
        /// Readable and writable by everybody.
        /// </summary>
        Public,
        /// <summary>
        /// Readable and writable only through the internal accessors of tasks and workflows.
        /// </summary>
        Internal,
    }
}
