namespace Brimeto.TELMELIX.Framework.Data.Serialization
{
    /// <summary>
    /// Names of the code attribute definitions in a feature code library.
    /// </summary>
    public static class SurveyCodeAttributes
    {
        /// <summary>
        /// The namespace of the attribute definitions.
        /// </summary>
        public const string FxlAttributeNamespace = "TELMELIX.FXL.N900";
    }
}
