/*
 * Plain data holder for a symbol: names, description, dimensioning text, a color, and for
 * rotation, scale and three dimensions a fixed flag, a number and a parameter name each.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public class FxlCodeSymbol
	{
		public string sName = "";

		public string sDescription = "";

		public string sSymbolName = "";

		public string sDimensioning = "";

		public uint dwColor;

		/// <summary>
		/// Each of rotation, scale and the three dimensions uses the same trio of fields, and all
		/// flags start false.
		/// </summary>
		public bool bRotationValueFixed;

		public double dRotationValue;

		public string sRotationValueParamName = "";

		public bool bScaleValueFixed;

		public double dScaleValue;

		public string sScaleValueParamName = "";

		public bool bDimensionOneValueFixed;

		public double dDimensionOneValue;

		public string sDimensionOneValueParamName = "";

		public bool bDimensionTwoValueFixed;

		public double dDimensionTwoValue;

		public string sDimensionTwoValueParamName = "";

		public bool bDimensionThreeValueFixed;

		public double dDimensionThreeValue;

		public string sDimensionThreeValueParamName = "";

		public FxlCodeSymbol()
		{
			// Numbers start at the library's missing-value marker rather than 0, so an unset value
			// differs from a real 0.
			dRotationValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			dScaleValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			dDimensionOneValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			dDimensionTwoValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			dDimensionThreeValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
		}
	}
}
