using System.Collections.Generic;
using System.Linq;

namespace Brimeto.TELMELIX.Framework.Data
{
    //! \class FXLFILE_CODE_LINESTYLE_DEFINITION
	//!	\brief Field Line Style Definition
    //! \ingroup SCS900FieldManagerSrc
    public class FxlCodeLineStyleDefinition
    {
        /// <summary>
        /// Line style as defined in the code library.
        /// </summary>
        public string sName;           // Line Style Name
        public string sDescription;    // Description
        public string sUnitReference;
        public string sUnitLength;
        public string sPatternType;
        /// <summary>
        /// Holds serialized XML text and must be parsed before use.
        /// </summary>
        public string sPatternXML;   // basically the serialized C# List<LineStylePattern> -- if saved from the LineStyle class
        public string sColorXML;      // basically the serialized C# CNLFSerializableColor.toXML() -- if saved from the LineStyle class
    }
}
