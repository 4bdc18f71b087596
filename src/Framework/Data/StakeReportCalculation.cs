using System;
using Brimeto.Notelib;
using System.Windows.Forms;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.WorkflowArgs;

namespace Brimeto.TELMELIX.Framework.Data
{
    public static class StakeReportCalculation
    {
        // value used to flag a stake mark that could not be computed
        private const double MissingValue = NLConstants.MISSING_VALUE;

        /// <summary>
        /// Compute the values used and shown in the Stake Mark Values panel of the Stakeout report window.
        /// </summary>
        /// <param name="measuredElev">measured height of measured point</param>
        /// <param name="designElev">design height of measured point</param>
        /// <param name="dTopOfStake">measured top of stake height</param>
        public static void ComputeStakeMarkingValues(double measuredElev, double designElev, double dTopOfStake,
                                                     ref double stakeMark, ref double stakeMarkOff,
                                                     ref bool cutMark, ref double stakeMarkElevation)
        {

            double dDesignElevToBottomOfStake;

            // zero is a valid value for top of stake, so set the check to == missing.
            bool isTopOfStakeHeightUnknown = NLConstants.IsMissingValue(dTopOfStake);
            // without a top of stake height, bottom of stake placement gives no stake mark
            bool isStakeMarkComputable = !isTopOfStakeHeightUnknown ||
                StakeoutSettingArgs.StakePlacement.IntValue != (Int32)Framework.Data.eStakePlacementType.stakePlacement_bottom;
            // On this early return only stakeMarkElevation is written. stakeMark, stakeMarkOff and
            // cutMark keep whatever the caller passed in.
            if (!isStakeMarkComputable)
            {
                stakeMarkElevation = designElev;
                return;
            }

            // offset of the bottom of stake from the measured elevation
            double dBottomOfStake = measuredElev +
                StakeoutSettingArgs.BottomOfStake.DoubleValue;

            // get cutting interval
            double dInterval = StakeoutSettingArgs.CutFillInterval.DoubleValue;

            // compute the maximum height we can mark to on the stake
            dDesignElevToBottomOfStake = NLConstants.IsMissingValue(dTopOfStake) ?
                measuredElev + StakeoutSettingArgs.WorkingStakeLength.DoubleValue - StakeoutSettingArgs.TopOfStake.DoubleValue :
                dTopOfStake - StakeoutSettingArgs.TopOfStake.DoubleValue;

            // compute the latest cut/fill value based on current measured point height
            double dCutFillValue = NLMath.ComputeCutFill(designElev, measuredElev);

            // compute the stake mark in relation to the design and measured point
            if ((NLConstants.IsMissingValue(dCutFillValue)) ||
                 (Math.Abs(dCutFillValue) < 0.00001))
            {
                // Cut/fill is missing or under 0.00001, so there is nothing to mark. All three
                // values are flagged with MissingValue and cutMark is left unchanged.
                stakeMark = MissingValue;
                stakeMarkElevation = MissingValue;
                stakeMarkOff = MissingValue;
                return;
            }

            if (NLMath.IsCut(dCutFillValue) || (designElev < dBottomOfStake))  // see if it's a cut or below the bottom of stake
            {
                double dCutFillToBottomOfStake = NLMath.ComputeCutFill(designElev, dBottomOfStake);
                // Example: a cut of 0.73 to the bottom of stake with a 0.25 interval gives a count
                // of 2.92, so the floor mark is 0.50.
                double dMarkCount = dCutFillToBottomOfStake / dInterval;
                double dFloorMark = Math.Floor(dMarkCount) * dInterval;

                // compare the rounded mark with the cut/fill at display precision
                IDoubleFormatter formatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE);
                // The remainder is rounded through the vertical-distance formatter, so floating
                // noise hidden by display precision counts as zero. In the example the remainder
                // is -0.23, which is not zero, so the mark rounds up to 0.75.
                NLSmartString theRemainderStr = formatter.ToString(dFloorMark - dCutFillToBottomOfStake, false, false);
                double dRemainder = formatter.FromString(theRemainderStr.ToString());
                if (dRemainder == 0)
                {
                    // round to next smallest interval
                    stakeMark = dFloorMark;
                }
                else
                {
                    // round to next largest interval
                    stakeMark = Math.Ceiling(dMarkCount) * dInterval;
                }

                // If the mark would lie more than a working stake length below the top of stake,
                // it is recomputed from the lowest point the stake reaches and rounded up to the
                // interval.
                if ((!NLConstants.IsMissingValue(dTopOfStake)) &&
                    ((dTopOfStake - stakeMark - designElev) > StakeoutSettingArgs.WorkingStakeLength.DoubleValue))
                {
                    double dCutFillValue2 =
                        NLMath.ComputeCutFill(designElev, dTopOfStake - StakeoutSettingArgs.WorkingStakeLength.DoubleValue);
                    double dMark2 = Math.Ceiling(dCutFillValue2/dInterval) * dInterval;
                    stakeMark = dMark2;
                }
                cutMark = true;
            }
            else
            {
                // design elevation lies within the range that can be marked on the stake
                if (((designElev > dBottomOfStake) && (designElev < dDesignElevToBottomOfStake))
                    || NLMath.IsZeroDistance(designElev - dBottomOfStake)
                    || NLMath.IsZeroDistance(designElev - dDesignElevToBottomOfStake))
                {
                    // With no top of stake, the offset is the size of the cut/fill. Otherwise it
                    // is the distance from the top of stake down to design.
                    if (NLConstants.IsMissingValue(dTopOfStake))
                    {
                        stakeMarkOff = Math.Abs(dCutFillValue);
                    }
                    else
                    {
                        stakeMarkOff = dTopOfStake - designElev;
                    }

                    // A negative offset here, meaning design is above the top of stake, falls
                    // through to the interval mark computed below.
                    if ((stakeMarkOff > 0) || NLMath.IsZeroDistance(stakeMarkOff))
                    {
                        stakeMark = 0;
                        stakeMarkElevation = designElev;
                        cutMark = false;
                        return;
                    }
                }
                // get cut-fill value
                double dCutFillValue3 = NLMath.ComputeCutFill(designElev, dDesignElevToBottomOfStake);

                // Flooring keeps the mark on a whole interval measured from the highest markable
                // height.
                double dMark = Math.Floor(dCutFillValue3 / dInterval);
                stakeMark = dMark * dInterval;
                cutMark = false;
            }

            // This uses the signed stakeMark. The magnitude is only taken after both
            // stakeMarkElevation and stakeMarkOff are set.
            stakeMarkElevation = stakeMark + designElev;

            if (NLConstants.IsMissingValue(dTopOfStake))
            {
                // With no top of stake, the offset is measured from the measured point. With a top
                // of stake, it is measured down from the top.
                stakeMarkOff = stakeMarkElevation - measuredElev;
            }
            else
            {
                stakeMarkOff = dTopOfStake - stakeMarkElevation;
            }

            // the stake mark is shown as a magnitude
            stakeMark = Math.Abs(stakeMark);
        }

        /// <summary>
        /// User should not be allowed to enter any value as Stake Mark offset that is
        /// outside the range given by the workflow args.
        /// Current method checks if the user input is within that range.
        /// </summary>
        public static bool IsStakeMarkOffsetValid(double dStakeMarkOffset,bool bHasTopOfStake)
        {
            double dMinStakeMarkOffset;
            double dMaxStakeMarkOffset;
            bool bIsValid;

            // The bounds depend on which end of the stake the offset is measured from. Both bounds
            // are inclusive.
            if (bHasTopOfStake)
            {
                dMinStakeMarkOffset = StakeoutSettingArgs.TopOfStake.DoubleValue;
                dMaxStakeMarkOffset = StakeoutSettingArgs.WorkingStakeLength.DoubleValue - StakeoutSettingArgs.BottomOfStake.DoubleValue;

            }
            else
            {
                dMinStakeMarkOffset = StakeoutSettingArgs.BottomOfStake.DoubleValue;
                dMaxStakeMarkOffset = StakeoutSettingArgs.WorkingStakeLength.DoubleValue - StakeoutSettingArgs.TopOfStake.DoubleValue;
            }

            if ((dStakeMarkOffset < (dMinStakeMarkOffset)) || (dStakeMarkOffset > dMaxStakeMarkOffset))
            {
                bIsValid = false;
            }
            else
            {
                bIsValid = true;
            }

            return bIsValid;
        }
    }
}
