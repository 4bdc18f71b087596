/*
 * Yes/no checks, each telling whether job data belongs to one category: surface, survey,
 * breakline, boundary, staked or other.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public interface IGCJobFeature
	{
		#region Methods
		bool IsJobUnknownGroupData();
		bool IsJobSurfaceData();
		bool IsJobSurveyData();
		bool IsJobBreaklinesData();
		bool IsJobBoundaryOuterData();
		bool IsJobBoundaryInnerData();
		bool IsJobStakedData();
		bool IsJobStakedDesignData();
		bool IsJobCatchPointDesignData();
		#endregion
	}
}
