/*
 * Adds points singly, or as a batch opened by StartWritingPoints, filled through WritePoint and
 * closed by EndWritingPoints with a write-to-file flag.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCShapeCsvDocument
	{
		bool IsControlDocument();

		IGCPoint AppendPoint(Brimeto.Notelib.NLLocation loc, string name, string desc, IShapeObjectStore store);

		void StartWritingPoints();

		IGCPoint WritePoint(Notelib.NLLocation loc, string name, string desc, IShapeObjectStore store);

		void WritePoint(IGCPoint point);

		void EndWritingPoints(bool writeToFile);
	}
}
