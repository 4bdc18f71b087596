/*
 * StartSection takes a name and flags and returns a section to which captioned values of many
 * kinds are added: text, stations, distances, numbers, dates, times and locations. The section
 * offers Save and Cancel, both returning a success flag.
 */
using System;
using Brimeto.TELMELIX.UI;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCTaskLogger
	{
		#region Methods

		IGCTaskSection StartSection(NLSmartString name, LoggerFlags flags);
		#endregion
	}

	public interface IGCTaskSection
	{
		#region Properties

		CoordinateOrders CoordinateOrder { get; }
		#endregion
		#region Methods

		bool Save();

		bool Cancel();

		void AddText(NLSmartString caption, NLSmartString value);

		/// <summary>
		/// The station is passed together with its alignment rather than as a bare number.
		/// </summary>
		void AddStation(NLSmartString caption, IGCAlignment alignment, double dStation);

		void AddSingleDistance(NLSmartString caption, double dDistance, bool bIsHorzDistance);

		void AddDoubleDistance(NLSmartString caption, double dDistance1, double dDistance2, bool bIsHorzDistance);

		void AddDouble(NLSmartString caption, double dValue, int iPrecision);

		void AddUInt32(NLSmartString caption, UInt32 value);

		void AddDate(NLSmartString caption, DateTime date);

		void AddTime(NLSmartString caption, DateTime time);

		void AddLLH(NLGeodeticLocation loc);

		void AddNEZ(NLLocation loc);

		/// <summary>
		/// Same as the other AddNEZ overload but with a caption prefix.
		/// </summary>
		void AddNEZ(NLSmartString prefix, NLLocation loc);

		void AddReportGroupItem(ReportGroupItem item);
		#endregion
	}
}
