namespace Brimeto.TELMELIX.Framework.Data
{
   /// <summary>
   /// HTML code type : ValPISymParabolaWithRadius
   /// </summary>
   public class ValPISymParabolaWithRadius : ValPIBasedElement
   {
      #region Fields (1) 

      /// <summary>
      /// Stored exactly as passed; zero or negative radius values are not rejected here.
      /// </summary>
      private readonly double radius;

      #endregion Fields 

      #region Properties (2) 

      /// <summary>
      /// Gets the type.
      /// </summary>
      /// <value>The type.</value>
      public override ValElementType Type
      {
         // Fixed per class, letting callers tell radius-based curves from length-based ones
         // without a cast.
         get { return ValElementType.SymmetricalParabolaWithRadius; }
      }

      /// <summary>
      /// Gets the radius.
      /// </summary>
      /// <value>The radius.</value>
      public double Radius
      {
         get { return radius; }
      }

      #endregion Properties 

      #region Constructors (1) 

      /// <summary>
      /// Initializes a new instance of the <see cref="ValPISymParabolaWithRadius"/> class.
      /// </summary>
      /// <param name="dStation">The d station.</param>
      /// <param name="dElevation">The d elevation.</param>
      /// <param name="dRadius">The d radius.</param>
      public ValPISymParabolaWithRadius(double dStation, double dElevation, double dRadius) : base(dStation, dElevation)
      {
         // Station and elevation go to the base class; this class adds only the radius.
         radius = dRadius;
      }

      #endregion Constructors 
   }
}
