/*
 * Road builder contract around Hal and Val element lists: LoadRoad fills caller-supplied element
 * tables, SetHal and SetVal accept element lists and report problems through a ref error record,
 * each part converts to a polyline plus a station-keyed map of tangent points, and SaveRoad writes
 * both under a road name with an overwrite flag.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IKeyInRoadBuilder
	{
		bool Start();

		bool IsSupportedDesign();

		bool LoadRoad(string strRoadName, bool hasTemplate, IElementTable<IHalElement> halSegmentTable, IElementTable<IHalElement> halPITable, IElementTable<IValElement> valLengthTable, IElementTable<IValElement> valRadiusTable);
		
		string GetLoadedRoadName();
		
		string GetOriginalHalName();

		bool SetHal(IEnumerable<IHalElement> elements, ref RoadErrorInfo<HalElementData> errorInfo);

		double GetHalEndStation();

		double GetHalStartStation();
		
		string GetOriginalValName();

		bool SetVal(IEnumerable<IValElement> elements, ref RoadErrorInfo<ValElementData> errorInfo);
		
		double GetValEndStation();

		/// <summary>
		/// Both polyline and tangentPoints are passed by ref, so the implementation may replace the
		/// caller's objects.
		/// </summary>
		bool ConvertHalToPolyline(ref SCS900Polyline polyline, ref Dictionary<StationPoint, AlignmentPointType> tangentPoints);

		bool ConvertValToPolyline(ref SCS900Polyline polyline, ref Dictionary<StationPoint, AlignmentPointType> tangentPoints);
		
		bool SaveRoad(string sHal, string sVal, string sRoadName, bool overwrite);
		
		string GetNextHalNameAvailable(string halName);
		
		string GetNextValNameAvailable(string valName);

		void SetHalSegmentEntryMethod(HalSegmentEntryMethods halType);

		HalSegmentEntryMethods GetHalSegmentEntryMethod();

		void SetValSymParabolaMethod(ValSymParabolaMethods valType);

		ValSymParabolaMethods GetValSymParabolaMethod();

		void CleanUp();

		bool HasTemplate();
	}
}
