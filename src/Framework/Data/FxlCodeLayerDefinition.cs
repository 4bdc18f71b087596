namespace Brimeto.TELMELIX.Framework.Data
{
    //! \class FXLFILE_CODE_LAYER_DEFINITION
	//!	\brief Field Layer Definition
    //! \ingroup SCS900FieldManagerSrc
    public class FxlCodeLayerDefinition
    {
        /// <summary>
        /// Layer as defined in the code library.
        /// </summary>
        public string sName;       // Layer Name
        public string sLineStyleName; // This is not used in this release.
        public uint dwColor;    // Layer Color
    }
}
