namespace Brimeto.TELMELIX.Framework.Data
{
   /// <summary>
   /// HTML code type : ValPIAsymParabola
   /// </summary>
   public class ValPIAsymParabola : ValPIBasedElement
   {
      #region Fields (2) 

      /// <summary>
      /// The two lengths are separate and need not be equal, which is what makes the curve
      /// asymmetrical.
      /// </summary>
      private readonly double approachCurveLength;
      /// <summary>
      /// Neither length is checked or related to the other, so one side may be zero.
      /// </summary>
      private readonly double departureCurveLength;

      #endregion Fields 

      #region Properties (3) 

      /// <summary>
      /// Gets the type.
      /// </summary>
      /// <value>The type.</value>
      public override ValElementType Type
      {
         // Fixed per class, so callers can choose the asymmetrical handling by Type alone.
         get { return ValElementType.AsymmetricalParabola; }
      }

      /// <summary>
      /// Approach Curve is of the form "Approach/Departure" So the approach curve length is the first number in the above-mentioned string
      /// </summary>
      /// <value>The length of the approach curve.</value>
      public double ApproachCurveLength
      {
         // First number of an "Approach/Departure" pair, e.g. for 40/60 this returns 40.
         get { return approachCurveLength; }
      }

      /// <summary>
      /// Approach Curve is of the form "Approach/Departure" So the departure curve length is the number next to '/' in the above-mentioned string
      /// </summary>
      /// <value>The length of the departure curve.</value>
      public double DepartureCurveLength
      {
         // Number after the slash in an "Approach/Departure" pair, e.g. for 40/60 this returns 60.
         get { return departureCurveLength; }
      }

      #endregion Properties 

      #region Constructors (1) 

      /// <summary>
      /// Initializes a new instance of the <see cref="ValPIAsymParabola"/> class.
      /// </summary>
      /// <param name="dStation">The d station.</param>
      /// <param name="dElevation">The d elevation.</param>
      /// <param name="dApproachCurveLength">Length of the d approach curve.</param>
      /// <param name="dDepartureCurveLength">Length of the d departure curve.</param>
      /// Approach Curve is of the form "Approach/Departure" So the departure curve length is the number next to '/' in the above-mentioned string
      public ValPIAsymParabola(double dStation, double dElevation, double dApproachCurveLength, double dDepartureCurveLength) : base(dStation, dElevation)
      {
         // The order of these two assignments does not matter; each field is set once from its own
         // parameter.
         departureCurveLength = dDepartureCurveLength;
         approachCurveLength = dApproachCurveLength;
      }

      #endregion Constructors 
   }
}
