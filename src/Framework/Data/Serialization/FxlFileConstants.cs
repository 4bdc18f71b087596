namespace Brimeto.TELMELIX.Framework.Data.Serialization
{
    /// <summary>
    /// Names used in a feature code library (FXL) file: the namespace prefixes for XPath and the
    /// attributes of the root element.
    /// </summary>
    public static class FxlFileConstants
    {
        /// <summary>
        /// Prefix of the property namespace in XPath expressions.
        /// </summary>
        public const string strFxlPropertyAttributeNamespacePrefix = "fxlprop";

        /// <summary>
        /// The property namespace.
        /// </summary>
        public const string strFxlPropertyAttributeNamespace = "strFxlPropertyAttributeNamespace";

        /// <summary>
        /// Prefix of the attributes namespace (SurveyCodeAttributes.FxlAttributeNamespace) in XPath
        /// expressions.
        /// </summary>
        public const string strFxlAttributesNamespacePrefix = "fxlatt";

        /// <summary>
        /// Root attribute holding the description of the library.
        /// </summary>
        public const string strXMLFXLAttributeID = "strXMLFXLAttributeID";

        /// <summary>
        /// Root attribute holding the namespace that new elements are created in.
        /// </summary>
        public const string strFXLAttributeNamespace = "strFXLAttributeNamespace";

        /// <summary>
        /// Root attribute holding the modification date of the library.
        /// </summary>
        public const string strFXLAttributeDate = "strFXLAttributeDate";
    }
}
