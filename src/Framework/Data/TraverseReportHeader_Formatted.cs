/*
 * Header data for a traverse report: date, adjustment type, angular and vertical distribution
 * methods, the station list, and start and end point ids with backsight and foresight azimuths.
 * Stations is an array reference, so copies of the struct share the same array.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Traverse report.
	/// </summary>
	public struct TraverseReportHeader_Formatted
	{
		public DateTime						AdjustmentDate;
		public TraverseAdjustType			AdjustmentType;
		public TraverseErrorDistributionMethod
											AngularDistribution;
		public TraverseErrorDistributionMethod
											VerticalDistribution;

		public string[]						Stations;

		public string						StartingPointId;
		public string						BacksightPointId;
		public NLSmartString				BacksightAzimuth;

		public string						EndPointId;
		public string						ForesightPointId;
		public NLSmartString				ForesightAzimuth;
	}
}
