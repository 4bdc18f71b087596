using System.ComponentModel;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Interface represents a point data item in database. IGCPoint doesn't guarantee the following
	/// fields maye be available, eg, EDG sensor doesn't have antenna height
	/// </summary>
	public interface IPointItem : INotifyPropertyChanged
	{
		#region Properties
		/// <summary>
		/// Point type filter
		/// </summary>
		PointTypeFilter PointType { get; }

		/// <summary>
		/// A read-only view that raises PropertyChanged when its values change.
		/// </summary>
		string PointName { get; }

		string PointCode { get; }

		double Northing { get; }

		double Easting { get; }

		double Elevation { get; }

		double AntTargetHeight { get; }

		/// <summary>
		/// The point record behind this item.
		/// </summary>
		IGCPoint pointRecord { get; }

		/// <summary>
		/// When the point was measured; PointItemCollection sorts by it second.
		/// </summary>
		System.DateTime TimeMeasured { get; }

		#endregion
	}
}
