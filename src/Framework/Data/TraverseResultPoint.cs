/*
 * Represents one point of traverse results: a name, a code, x, y and z coordinates, and Fixed and
 * SaveIt flags. Three constructors fill it either from an NLLocation or from separate coordinates.
 * The four-argument one derives SaveIt as the opposite of Fixed, while the others take it
 * explicitly.
 */
using Brimeto.Notelib;
namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseResultPoint
	{
		private string m_pointName;
		private string m_pointCode;
		private bool m_fixed;
		private bool m_saveIt;
		private double m_x;
		private double m_y;
		private double m_z;
		public string PointName
		{
			get
			{
				return m_pointName;
			}
			set
			{
				m_pointName = value;
			}
		}
		public string PointCode
		{
			get
			{
				return m_pointCode;
			}
			set
			{
				m_pointCode = value;
			}
		}
		public bool Fixed
		{
			get
			{
				return m_fixed;
			}
			set
			{
				m_fixed = value;
			}
		}
		public bool SaveIt
		{
			get
			{
				return m_saveIt;
			}
			set
			{
				m_saveIt = value;
			}
		}
		public double X
		{
			get
			{
				return m_x;
			}
			set
			{
				m_x = value;
			}
		}
		public double Y
		{
			get
			{
				return m_y;
			}
			set
			{
				m_y = value;
			}
		}
		public double Z
		{
			get
			{
				return m_z;
			}
			set
			{
				m_z = value;
			}
		}
		/// <summary>
		/// Leaves the names null, both flags false and the coordinates 0.0, for callers that set
		/// the properties afterwards.
		/// </summary>
		public TraverseResultPoint()
		{
		}
		/// <summary>
		/// SaveIt becomes !bFixed, so a fixed point is not flagged for saving and a free one is.
		/// For example, bFixed=false gives SaveIt=true.
		/// </summary>
		public TraverseResultPoint(string pointName, string pointCode, NLLocation location, bool bFixed)
		{
			PointName = pointName;
			PointCode = pointCode;
			X = location.x;
			Y = location.y;
			Z = location.z;
			Fixed = bFixed;
			SaveIt = !bFixed;
		}
		/// <summary>
		/// Use this overload when the save flag must break the !bFixed rule, such as a fixed point
		/// that should still be saved.
		/// </summary>
		public TraverseResultPoint(string pointName, string pointCode, NLLocation location, bool bFixed, bool bSaveIt)
		{
			PointName = pointName;
			PointCode = pointCode;
			X = location.x;
			Y = location.y;
			Z = location.z;
			Fixed = bFixed;
			SaveIt = bSaveIt;
		}
		public TraverseResultPoint(string pointName, string pointCode, double x, double y, double z, bool bFixed, bool bSaveIt)
		{
			PointName = pointName;
			PointCode = pointCode;
			X = x;
			Y = y;
			Z = z;
			Fixed = bFixed;
			SaveIt = bSaveIt;
		}
	}
}
