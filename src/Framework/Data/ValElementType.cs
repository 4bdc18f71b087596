/*
 * Element kinds numbered 0–5; Empty takes 0xFF, that is 255.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum ValElementType
	{
		POB = 0,
		Arc = 1,
		GradeBreak = 2,
		SymmetricalParabolaWithLength = 3,
		SymmetricalParabolaWithRadius = 4,
		AsymmetricalParabola = 5,
		Empty = 0xFF
	}
}
