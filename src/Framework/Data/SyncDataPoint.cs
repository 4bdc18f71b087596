/*
 * Carries the ids and points for one inspection result being synced, all fixed at construction.
 * The issue id is taken from the constructor when non-empty, otherwise from the point's issue
 * attribute. The copying constructor pairs the same result with a different design point.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class SyncDataPoint
	{
		public Guid DesignObjId { get; private set; }
		public Guid JobDesignPointId { get; private set; }
		public Guid SyncId { get; private set; }
		public Guid ResultId { get; private set; }
		public IGCInspectionPoint Point { get; private set; }
		public IGCPoint DesignPoint { get; private set; }
		public jobInspectionResultType InspectionResultType { get; private set; }
		
		Guid m_issueId = Guid.Empty;
		
		/// <summary>
		/// A non-empty stored id wins; otherwise the issue attached to Point supplies gIssueId;
		/// with neither, Guid.Empty is returned.
		/// </summary>
		public Guid IssueId 
		{ 
			get 
			{
				if(m_issueId != Guid.Empty)
					return m_issueId;

				if(Point[PointAttributes.InspectionResultIssue] != null)
				{
					var issue = (JOB_INSPECTION_RESULT_ISSUE) Point[PointAttributes.InspectionResultIssue];
					return issue.gIssueId;
				}

				return m_issueId;
			}
		}


		public SyncDataPoint( Guid designObjId, Guid jobDesignPointId, Guid syncId, Guid resultId, Guid issueId, IGCInspectionPoint point, IGCPoint designPoint, jobInspectionResultType eInspectionResultType )
		{
			DesignObjId = designObjId;
			JobDesignPointId = jobDesignPointId;
			SyncId = syncId;
			ResultId = resultId;
			m_issueId = issueId;			
			Point = point;
			DesignPoint = designPoint;
			InspectionResultType = eInspectionResultType;
		}

		/// <summary>
		/// Passes IssueId rather than the field, so an id resolved from the point's attribute is
		/// stored directly in the copy.
		/// </summary>
		public SyncDataPoint( SyncDataPoint syncDataPoint, IGCPoint designPoint )
			: this( syncDataPoint.DesignObjId, syncDataPoint.JobDesignPointId, syncDataPoint.SyncId, syncDataPoint.ResultId, syncDataPoint.IssueId, syncDataPoint.Point, designPoint, syncDataPoint.InspectionResultType )
		{
		}
	}
}
