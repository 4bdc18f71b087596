namespace Brimeto.TELMELIX.Framework.Data
{
   /// <summary>
   /// HTML code type : ValPISymParabolaWithLength
   /// </summary>
   public class ValPISymParabolaWithLength : ValPIBasedElement
   {
      #region Fields (1) 

      /// <summary>
      /// Stored exactly as passed; the constructor does no range or sign check, so zero or negative
      /// lengths are kept.
      /// </summary>
      private readonly double length;

      #endregion Fields 

      #region Properties (2) 

      /// <summary>
      /// Gets the type.
      /// </summary>
      /// <value>The type.</value>
      public override ValElementType Type
      {
         // Fixed per class, so callers can switch on Type instead of testing the runtime class.
         get { return ValElementType.SymmetricalParabolaWithLength; }
      }

      /// <summary>
      /// Gets the length.
      /// </summary>
      /// <value>The length.</value>
      public double Length
      {
         get { return length; }
      }

      #endregion Properties 

      #region Constructors (1) 

      /// <summary>
      /// Initializes a new instance of the <see cref="ValPISymParabolaWithLength"/> class.
      /// </summary>
      /// <param name="dStation">The d station.</param>
      /// <param name="dElevation">The d elevation.</param>
      /// <param name="dLength">Length of the d.</param>
      public ValPISymParabolaWithLength(double dStation, double dElevation, double dLength): base(dStation, dElevation)
      {
         // Station and elevation of the intersection point are kept by the base class; only the
         // curve length lives here.
         length = dLength;
      }

      #endregion Constructors 
   }
}
