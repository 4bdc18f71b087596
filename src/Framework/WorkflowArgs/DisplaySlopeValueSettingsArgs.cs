/*
 * Keeps the slope display settings as six static parameters in an ArgSettings group named
 * "DisplaySlopeValueSettings" over AllSiteSettings.Instance, and maps between display choices and
 * slope conversion methods. The static constructor builds the parameters with their defaults, and
 * every instance constructor registers those same shared objects, so all instances read and write
 * one set of values. GetUserDisplayGradeFormatterType reads the stake report parameters to choose
 * a formatter, and checks the tolerance only in the combined percentage-and-ratio mode.
 * GetSlopeMethod maps a display type and its sub-options to a SlopeMethod, and GetDisplayMethod
 * maps a SlopeMethod back to them.
 */
using System;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI; 

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class DisplaySlopeValueSettingsArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// All six parameters are created against this one group in the static constructor.
        /// </summary>
        private static readonly ArgSettings _ArgSettings;

        public static IntParam StakeReportDisplaySlopeType;
        public static DoubleParam StakeReportDisplaySlopeTolerance;
        public static IntParam StakeReportDisplaySlopeRatioType;
        public static IntParam DisplaySlopeFormatType;
        public static IntParam DisplaySlopeRatioType;
        public static IntParam DisplayVDistanceMethodType;

        static DisplaySlopeValueSettingsArgs()
        {
            // The static constructor runs before any static member is used, so the parameters
            // exist by the time the instance constructor or any static method reads them.
            _ArgSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "DisplaySlopeValueSettings");

            StakeReportDisplaySlopeType = new IntParam("StakeReportDisplaySlopeType", _ArgSettings, 0);
            // The tolerance defaults to 0 and is formatted as a grade; IsSlopeWithinTolerance is
            // its only reader.
            StakeReportDisplaySlopeTolerance = new DoubleParam("StakeReportDisplaySlopeTolerance", _ArgSettings,
                0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_GRADE));
            StakeReportDisplaySlopeRatioType = new IntParam("StakeReportDisplaySlopeRatioType", _ArgSettings, (int)DisplayRatioType.RiseToRun);
            DisplaySlopeFormatType = new IntParam("DisplaySlopeFormatType", _ArgSettings, 0);
            DisplaySlopeRatioType = new IntParam("DisplaySlopeRatioType", _ArgSettings, (int)DisplayRatioType.RiseToRun);
            DisplayVDistanceMethodType = new IntParam("DisplayVDistanceMethodType", _ArgSettings, 0);
        }

        /// <summary>
        /// Each instance adds the same static parameter objects, so a value changed through one
        /// instance is seen by all.
        /// </summary>
        public DisplaySlopeValueSettingsArgs()
        {
            AddParam(StakeReportDisplaySlopeType);
            AddParam(StakeReportDisplaySlopeTolerance);
            AddParam(StakeReportDisplaySlopeRatioType);
            AddParam(DisplaySlopeFormatType);
            AddParam(DisplaySlopeRatioType);
            AddParam(DisplayVDistanceMethodType);
        }

        // Needed for Report, decide the double formatter to use for user display of the slope value based on current setting
        // If current slope is less then tolerance, print slope in grade format
        public static DoubleFormatTypes GetUserDisplayGradeFormatterType(double dSlope)
        {
            DoubleFormatTypes eFormat;

            // The stored int is cast without a range check; a value matching no case falls to the
            // default branch and gets the grade format.
            SlopeDisplayMethodType displaySlopeType = (SlopeDisplayMethodType)StakeReportDisplaySlopeType.IntValue;
            switch (displaySlopeType)
            {
                case SlopeDisplayMethodType.SlopePercentage:
                    eFormat = DoubleFormatTypes.DFT_GRADE;
                    break;

                case SlopeDisplayMethodType.Ratio:
                    if (StakeReportDisplaySlopeRatioType.IntValue == (int)DisplayRatioType.RiseToRun)
                        eFormat = DoubleFormatTypes.DFT_RISE2RUN;
                    else
                        eFormat = DoubleFormatTypes.DFT_RUN2RISE;
                    break;

                // Combined mode shows grade when the slope is within tolerance and a ratio
                // otherwise. For example, with tolerance 0.05, slope 0.03 gives DFT_GRADE, while
                // slope 0.2 gives DFT_RISE2RUN or DFT_RUN2RISE, depending on the ratio setting.
                case SlopeDisplayMethodType.SlopePercentageAndRatio:
                    if (!IsSlopeWithinTolerance(dSlope, 2))
                    {
                        if (StakeReportDisplaySlopeRatioType.IntValue == (int)DisplayRatioType.RiseToRun)
                            eFormat = DoubleFormatTypes.DFT_RISE2RUN;
                        else
                            eFormat = DoubleFormatTypes.DFT_RUN2RISE;
                    }
                    else
                        eFormat = DoubleFormatTypes.DFT_GRADE;
                    break;

                case SlopeDisplayMethodType.SlopeDegrees:
                    eFormat = DoubleFormatTypes.DFT_GRADE;
                    break;

                case SlopeDisplayMethodType.VDist:
                    eFormat = DoubleFormatTypes.DFT_DOUBLE_OR_INT_HORIZONTAL_DISTANCE;
                    break;

                default:
                    eFormat = DoubleFormatTypes.DFT_GRADE;
                    break;
            }

            return eFormat;
        }
        
        // Given slope display method type, return the corresponding slope method to use for slope conversion
        public static SlopeMethod GetSlopeMethod(SlopeDisplayMethodType eDisplaySlopeMethod, DisplayRatioType eDisplayRatioMethod)
        {
            // Passing VOffset means the VDist display type maps to SlopeMethod.VertDist in this
            // overload.
            return GetSlopeMethod(eDisplaySlopeMethod, eDisplayRatioMethod, VDistanceMethodType.VOffset);
        }

        public static SlopeMethod GetSlopeMethod(SlopeDisplayMethodType eDisplaySlopeMethod, 
            DisplayRatioType eDisplayRatioMethod, VDistanceMethodType eVDistanceMethod)
        {
            SlopeMethod eOutSlopeMethod;
            switch (eDisplaySlopeMethod)
            {
                case SlopeDisplayMethodType.SlopePercentage:
                    eOutSlopeMethod = SlopeMethod.SlopePercentage;
                    break;

                case SlopeDisplayMethodType.Ratio:
                    if (eDisplayRatioMethod == DisplayRatioType.RiseToRun)
                        eOutSlopeMethod = SlopeMethod.RiseToRun;
                    else
                        eOutSlopeMethod = SlopeMethod.RunToRise;
                    break;

                case SlopeDisplayMethodType.SlopeDegrees:
                    eOutSlopeMethod = SlopeMethod.DegsOrGons;
                    break;

                case SlopeDisplayMethodType.VDist:
                    // The if-chain below overwrites this assignment, and any VDistanceMethodType
                    // other than the three named values gives Elev2D.
                    eOutSlopeMethod = SlopeMethod.VertDist;
                    if (eVDistanceMethod == VDistanceMethodType.VOffset)
                        eOutSlopeMethod = SlopeMethod.VertDist;
                    else if (eVDistanceMethod == VDistanceMethodType.CustomElevation)
                        eOutSlopeMethod = SlopeMethod.Elevation;
                    else if (eVDistanceMethod == VDistanceMethodType.Surface)
                        eOutSlopeMethod = SlopeMethod.Surface;
                    else
                        eOutSlopeMethod = SlopeMethod.Elev2D;

                    break;

                // An unrecognised display type falls back to SlopePercentage; this direction has
                // no failure result.
                default:
                    eOutSlopeMethod = SlopeMethod.SlopePercentage;
                    break;
            }

            return eOutSlopeMethod;
        }

        // convert SlopeMethod to SlopeDisplayMethodType
        public static bool GetDisplayMethod(SlopeMethod slopeMethod, out SlopeDisplayMethodType eDisplaySlopeMethod)
        {
            // These locals only receive and discard the extra outputs of the full overload.
            DisplayRatioType eDisplayRatioMethod;
            VDistanceMethodType eVDistanceMethod;

            return GetDisplayMethod(slopeMethod, out eDisplaySlopeMethod, out eDisplayRatioMethod, out eVDistanceMethod);
        }

        // Convert SlopeMethod to corresponding slope method for display
        public static bool GetDisplayMethod(SlopeMethod slopeMethod, out SlopeDisplayMethodType eDisplaySlopeMethod, 
            out DisplayRatioType eDisplayRatioMethod, out VDistanceMethodType eVDistanceMethod)
        {
            // The result is false only for a SlopeMethod that no case handles, and the out values
            // then still hold SlopePercentage, RiseToRun and the default VDistanceMethodType.
            bool bRet = true;

            // Presetting these means every branch assigns all out parameters, and each case
            // overrides only what differs.
            eVDistanceMethod = default(VDistanceMethodType);
            eDisplayRatioMethod = DisplayRatioType.RiseToRun;

            switch (slopeMethod)
            {
                case SlopeMethod.SlopePercentage:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.SlopePercentage;
                    break;

                case SlopeMethod.RiseToRun:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.Ratio;
                    break;

                case SlopeMethod.RunToRise:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.Ratio;
                    eDisplayRatioMethod = DisplayRatioType.RunToRise;
                    break;

                case SlopeMethod.DegsOrGons:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.SlopeDegrees;
                    break;

                case SlopeMethod.VertDist:
                    // VertDist leaves eVDistanceMethod at default(VDistanceMethodType), the enum's
                    // zero value.
                    eDisplaySlopeMethod = SlopeDisplayMethodType.VDist;
                    break;

                case SlopeMethod.Elevation:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.VDist;
                    eVDistanceMethod = VDistanceMethodType.CustomElevation;
                    break;

                case SlopeMethod.Surface:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.VDist;
                    eVDistanceMethod = VDistanceMethodType.Surface;
                    break;

                case SlopeMethod.Elev2D:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.VDist;
                    eVDistanceMethod = VDistanceMethodType.Elev2D;
                    break;

                default:
                    eDisplaySlopeMethod = SlopeDisplayMethodType.SlopePercentage;
                    bRet = false;
                    break;
            }

            return bRet;
        }

        // A negative tolerance counts every slope as within tolerance
        private static bool IsSlopeWithinTolerance(double dSlope, int nDecimals)
        {
            if (StakeReportDisplaySlopeTolerance.DoubleValue < 0)
                return true;

            // Doubling the decimals makes the caller's 2 into a comparison at 4 decimal places, so
            // dFactor is 10^4.
            nDecimals *= 2;
            double dTolerance = StakeReportDisplaySlopeTolerance.DoubleValue;
            double dFactor = Math.Pow(10, nDecimals);
            // Taking the absolute value judges a negative slope by its size, so -0.03 and 0.03
            // give the same result.
            dSlope = Math.Abs(dSlope);
            if (dSlope < dTolerance)
                return true;

            // The difference is rounded half up to nDecimals places, and the slope counts as
            // within tolerance only when that rounded difference is below one unit in the last
            // place. With tolerance 0.05, slope 0.05004 gives floor(0.4 + 0.5) / 10^4 = 0, which
            // is below 0.0001, so it is true. Slope 0.0501 gives floor(1.0 + 0.5) / 10^4 = 0.0001,
            // which is not below 0.0001, so it is false. With the default tolerance 0, only slopes
            // under about 0.00005 in size count as within tolerance.
            double dDiff = Math.Floor(Math.Abs(dSlope - dTolerance) * dFactor + 0.5) / dFactor;
            return dDiff < Math.Pow(10, -nDecimals);
        }
    }
}
