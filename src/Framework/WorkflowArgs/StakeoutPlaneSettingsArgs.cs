/*
 * Defines the parameters and data slots for a stakeout plane. A static constructor builds two
 * ArgSettings objects that share the group name "Stakeout" but sit over different settings
 * singletons, WOSettings.Instance and SiteSettings.Instance. It then creates twelve static
 * parameters, each bound to one or the other. Only PlaneType is bound to the SiteSettings-backed
 * object; the other eleven use the WOSettings-backed one. Each instance constructor registers two
 * typed data slots and then the same twelve shared parameters.
 */
#region

using System;
using Brimeto.TELMELIX.Framework.Model;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class StakeoutPlaneSettingsArgs : BaseWorkflowArgs
    {
        public const string PLANE_TYPE = "PlaneType";
        public const string PLANE_ELEVATION = "PlaneElevation";
        public const string PLANE_FIRST_POINT = "PlaneFirstPoint";
        public const string PLANE_SECOND_POINT = "PlaneSecondPoint";
        public const string PLANE_THIRD_POINT = "PlaneThirdPoint";
        public const string ORIGINAL_POINT = "OriginalPoint";
        public const string SLOPE_DIRECTION = "SlopeDirection";
        public const string SLOPE_GRADE = "SlopeGrade";
        public const string CROSS_SLOPE_LEFT = "CrossSlopeLeft";
        public const string CROSS_SLOPE_RIGHT = "CrossSlopeRight";
        public const string PLANE_OFFSET_VALUE = "PlaneOffset";
        public const string PLANE_OFFSET_DIR = "PlaneOffsetDirection";
        public const string PLANE_OFFSET_TYPE = "PlaneOffsetType";
        public const string INSTRUMENT_LOC = "InstrumentLocation";
        public const string STAKEOUT_PLANE_OBJECT = "StakeoutPlaneObject";
        public const string STAKEOUT_SETTINGS_GROUP = "Stakeout";

        /// <summary>
        ///     Settings instance to keep user entered stakeout settings for Design Todo
        /// </summary>
        private static readonly ArgSettings StakeoutSettings;

        /// <summary>
        ///     Settings instance to keep short lived user entered stakeout settings
        /// </summary>
        private static readonly ArgSettings NonStakeoutSettings;

        //Stakeout settings parameters - contains parameters that are saved
        public static IntParam PlaneType;
        public static DoubleParam PlaneElevation;
        public static StringParam PlaneFirstPoint;
        public static StringParam PlaneSecondPoint;
        public static StringParam PlaneThirdPoint;
        public static StringParam OriginalPoint;

        public static DoubleParam SlopeDirection;
        public static DoubleParam SlopeGrade;

        public static DoubleParam CrossSlopeRight;
        public static DoubleParam CrossSlopeLeft;

        public static DoubleParam PlaneOffsetValue;
        public static IntParam PlaneOffsetType;


        /// <exclude />
        static StakeoutPlaneSettingsArgs()
        {
            // Both settings objects must exist before any parameter below is built, since every
            // parameter constructor receives one of them and an unassigned static readonly field
            // is still null.
            NonStakeoutSettings = new ArgSettings(new[] { WOSettings.Instance}, STAKEOUT_SETTINGS_GROUP);
            StakeoutSettings = new ArgSettings(new[] { SiteSettings.Instance }, STAKEOUT_SETTINGS_GROUP);


            // Stakeout Settings Params

            PlaneType = new IntParam(PLANE_TYPE, StakeoutSettings, 0);

            // Elevation and, further down, the offset value share the vertical distance formatter,
            // while the three slope grade values use the grade formatter.
            PlaneElevation =
                new DoubleParam(PLANE_ELEVATION, NonStakeoutSettings, 0.0,
                                Converter.Formatters.Instance.GetDoubleFormatter((Converter.DoubleFormatTypes.DFT_VERTICAL_DISTANCE)));

            // The four point parameters are StringParam objects built with only a name and a
            // settings object, with no value or formatter argument.
            PlaneFirstPoint = new StringParam(PLANE_FIRST_POINT, NonStakeoutSettings);
            PlaneSecondPoint = new StringParam(PLANE_SECOND_POINT, NonStakeoutSettings);
            PlaneThirdPoint = new StringParam(PLANE_THIRD_POINT, NonStakeoutSettings);
            OriginalPoint = new StringParam(ORIGINAL_POINT, NonStakeoutSettings);

            // Starts from Math.PI / 2, about 1.5708, instead of the zero used by every other
            // numeric parameter here, and is given no formatter.
            SlopeDirection = new DoubleParam(SLOPE_DIRECTION, NonStakeoutSettings, Math.PI / 2);
            SlopeGrade = new DoubleParam(SLOPE_GRADE, NonStakeoutSettings, 0.00, 
                Converter.Formatters.Instance.GetDoubleFormatter((Converter.DoubleFormatTypes.DFT_GRADE)));
            
            CrossSlopeRight = new DoubleParam(CROSS_SLOPE_RIGHT, NonStakeoutSettings, 0.00,
                Converter.Formatters.Instance.GetDoubleFormatter((Converter.DoubleFormatTypes.DFT_GRADE)));
            
            CrossSlopeLeft = new DoubleParam(CROSS_SLOPE_LEFT, NonStakeoutSettings, 0.00,
                Converter.Formatters.Instance.GetDoubleFormatter((Converter.DoubleFormatTypes.DFT_GRADE)));

            PlaneOffsetValue =
                new DoubleParam(PLANE_OFFSET_VALUE, NonStakeoutSettings, 0.0,
                                Converter.Formatters.Instance.GetDoubleFormatter((Converter.DoubleFormatTypes.DFT_VERTICAL_DISTANCE)));

            PlaneOffsetType = new IntParam(PLANE_OFFSET_TYPE, NonStakeoutSettings, 0);
        }

        /// <exclude />
        public StakeoutPlaneSettingsArgs()
        {
            // Two data slots come first: the plane model under STAKEOUT_PLANE_OBJECT and a
            // Notelib.NLLocation under INSTRUMENT_LOC; unlike the parameters, they take no
            // settings object.
            AddDataType(STAKEOUT_PLANE_OBJECT, typeof (IStakeoutPlaneModel));
            AddDataType(INSTRUMENT_LOC, typeof (Notelib.NLLocation));

            // Adds all twelve static parameters in declaration order, CrossSlopeRight before
            // CrossSlopeLeft; since they are static, every instance registers the same objects.
            AddParam(PlaneType);
            AddParam(PlaneElevation);
            AddParam(PlaneFirstPoint);
            AddParam(PlaneSecondPoint);
            AddParam(PlaneThirdPoint);
            AddParam(OriginalPoint);

            AddParam(SlopeDirection);
            AddParam(SlopeGrade);

            AddParam(CrossSlopeRight);
            AddParam(CrossSlopeLeft);

            AddParam(PlaneOffsetValue);
            AddParam(PlaneOffsetType);
        }
    }
}
