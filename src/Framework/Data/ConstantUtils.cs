namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Shared constant texts.
    /// </summary>
    public static class ConstantUtils
    {
        /// <summary>
        /// Justification of a suppressed code analysis message: the argument is checked by the caller.
        /// </summary>
        public const string CheckByInagra = "Checked by the caller";
    }
}
