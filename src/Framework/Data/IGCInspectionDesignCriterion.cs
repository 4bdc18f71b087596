/*
 * Describes one inspection criterion: identity, question, serial number, settable pass flag and
 * order, plus an optional design value at a location and an elevation adjustment.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCInspectionDesignCriterion
	{
		#region Properties
		Guid CriteriaGuid { get; }
		NLSmartString CriteriaQuestion { get; }
		uint SerialNumber { get; }
		bool PassedInspection { get; set; }
		int Order { get; }
		#endregion

		#region Methods
		DesignValue? ComputePropertyValue(NLLocation designLoc);
		double? AdjustElevation(DesignValue designValue, DesignValueSubTypes measurementType, double? elevation);
		#endregion
	}
}
