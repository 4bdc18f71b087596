namespace Brimeto.TELMELIX.Framework.Data
{
    //! \class FXLFILE_CODE_PROPERTY
	//!	\brief Control code properties
    //! \ingroup SCS900FieldManagerSrc
    public class FxlCodeProperty
    {
        /// <summary>
        /// Describes the properties of one field code as read from the library.
        /// </summary>
        public string sName;
        public string sCategory;
        public string sLayer;
        /// <summary>
        /// Color packed into a uint; 0 is the default.
        /// </summary>
        public uint  dwColor;
        public bool  bReverseDirection;
        public bool  bIsBreakline;
        public bool  bIncludeInSurface;
        /// <summary>
        /// Two separate styles: this one is for field display, sLineStyleName is for the plan.
        /// </summary>
        public string sFieldLineStyle; // This is the name of the Field Line Style
        public string sLineStyleName; // This is the name of the Plan Line Style.
        /// <summary>
        /// 0.0 until a scale is set.
        /// </summary>
        public double dLineStyleScale;

        /// <summary>
        /// Strings start out empty, as the reader leaves an absent attribute, so properties that
        /// are never read (a control code's category, a point code's line styles) are not null.
        /// </summary>
        public FxlCodeProperty()
        {
            sName = "";
            sCategory = "";
            sLayer = "";
            dwColor = 0;
            bReverseDirection = false;
            bIsBreakline = false;
            bIncludeInSurface = false;
            sFieldLineStyle = "";
            sLineStyleName = "";
            dLineStyleScale = 0.0;
        }
    }
}
