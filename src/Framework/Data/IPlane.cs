/*
 * Plane surface contract: settable plane type, offset value and type, Init, and per-location
 * design elevation and cut/fill.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IPlane
	{
		#region Properties

		PLANETYPE planeType { get; set; }

		#endregion

		#region Methods

		double ComputeCutFill(NLLocation location);

		double GetDesignElevation(NLLocation location);

		void SetOffsetValue(double dOffsetValue);

		void SetOffsetType(SurfaceOffsetType type);

		void Init();

		#endregion
	}
}
