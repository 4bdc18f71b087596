/*
 * Contract for checking a measured position against design: it chooses the check location from a
 * GPS location, tests horizontal and vertical tolerance, and builds reports and inspection
 * results.
 */
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Model
{
    public interface ICheckModel : IPositionMapModel
    {

        NLSmartString CheckPtName { get; set; }
        NLSmartString CheckPtCode { get; set; }

        jobPointRecType GetRecType();
        jobPointSubType GetSubType();

        bool IsPointCheckable(NLLocation gpsLoc);
        NLLocation GetCheckLoc(NLLocation gpsLoc);
        /// <summary>
        /// Reads one attribute of the checked point, while GetCheckedPtAttributes enumerates all of
        /// them.
        /// </summary>
        object GetCheckedPtAttribute(ShapeAttribute attribute);
        System.Collections.Generic.IEnumerator<ShapeAttribute> GetCheckedPtAttributes();

        /// <summary>
        /// Returns whether the point is within tolerance and also outputs both errors; xytolerance
        /// may be null.
        /// </summary>
        bool IsCheckPointInTolerance(NLLocation designLoc, NLLocation stakeoutPt, double? xytolerance, out double horzError, out double vertError);
        bool IsCheckPointVertInTolerence(double vertErr);
        Report GenerateReport(NLLocation shotlocation, double? xytolerance);
        bool IsInspectionComplete(NLLocation shotLocation);
        bool WasLastInspectionPassed(Brimeto.TELMELIX.Framework.Data.IGCPoint measurePoint);
    }

}
