/*
 * Road document contract: road id and saving, unit check against site units, selecting an active
 * alignment from a polyline, clearing cross-section cache.
 */
using Brimeto.Notelib.Units;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCShapeRoadDocument 
	{
		bool IsSCS900Road();

		bool SaveRoadFile();

		int GetRoadId();

		bool CheckTMUnitToSiteUnit(SurveyUnits siteUnit);

		#region Properties

		int ContextId { get; }

		#endregion
		#region Methods

		IGCAlignment SetActiveRoadAlignment(IGCPolyline line, bool bShouldShowXSections);

		void ResetCrossSectionCache();
		#endregion
	}
}
