using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Represents a surface triangle, comprised of three vertices.
	/// </summary>
	public struct VclSurfaceTriangle
	{
		/// <summary>
		/// Three vertices; their order decides which way the triangle faces.
		/// </summary>
		public NLLocation	v1;
		public NLLocation	v2;
		public NLLocation	v3;
	}
}
