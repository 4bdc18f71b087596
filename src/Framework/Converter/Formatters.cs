/*
 * Keeps one registry of formatter objects that turn ints, doubles, dates, times, bools and road
 * names into display text and parse text back, keyed by each format enum value cast to int. The
 * constructor walks each format enum once and stores a formatter per value. The Get methods look a
 * value up and cast it to the wanted interface, optionally wrapping it with a validator or a
 * caller-supplied custom formatter. Most double, date and time formatters delegate to the single
 * static FormatX, so the unit settings changed through ChangeUnits and its siblings are shared by
 * all of them. A static color table maps system color names and ARGB values to colors and
 * localized display names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Callers normally reach this class through Instance, but the public constructor also allows
    /// separate objects, each holding its own set of formatter instances.
    /// </summary>
    public class Formatters : IFormatterContainer
    {
        /// <summary>
        /// Backing field for the lazily created shared object; it stays null until Instance is
        /// first read.
        /// </summary>
        private static Formatters instance;

        /// <summary>
        /// Shared formatting engine created in the static constructor. The unit-aware nested
        /// formatters call it on every format and parse, so its settings are process-wide rather
        /// than per Formatters object.
        /// </summary>
        public static readonly NLFormat FormatX;

        /// <summary>
        /// Holds one entry per loaded format value, keyed by the enum value cast to int. Int,
        /// double, date, time, bool and string types all share this one map, so their integer
        /// values must not overlap, or Dictionary.Add in the constructor throws ArgumentException.
        /// Entries may be null where a Load method has no formatter for a type.
        /// </summary>
        private Dictionary<int, IFormatter> dctFormatters = new Dictionary<int, IFormatter>();

        /// <summary>
        /// The colors, display names and system names are matched by array index: colorInfos pairs
        /// Names[i] with colorValues[i], so an added color needs an entry at the same position in
        /// both arrays.
        /// </summary>
        private static readonly Color[] colorValues =
        {
            Color.Aquamarine,
            Color.Black,
            Color.Blue,
            Color.Brown,
            Color.Cyan,
            Color.DarkGray,
            Color.Gray,
            Color.Green,
            Color.LightGray,
            Color.Lime,
            Color.Magenta,
            Color.Orange,
            Color.Purple,
            Color.Red,
            Color.White,
            Color.Yellow
        };

        /// <summary>
        /// Localized display names, in the same order as colorValues. Static field initializers run
        /// top to bottom, so this array and colorValues must stay declared above colorInfos, which
        /// reads them; placed below it, they would still be null when colorInfos is built.
        /// </summary>
        private static readonly NLSmartString[] Names =
        {
            SCS900Strings.Color_Aquamarine,
            SCS900Strings.Color_Black,
            SCS900Strings.Color_Blue,
            SCS900Strings.Color_Brown,
            SCS900Strings.Color_Cyan,
            SCS900Strings.Color_DarkGray,
            SCS900Strings.Color_Gray,
            SCS900Strings.Color_Green,
            SCS900Strings.Color_LightGray,
            SCS900Strings.Color_Lime,
            SCS900Strings.Color_Magenta,
            SCS900Strings.Color_Orange,
            SCS900Strings.Color_Purple,
            SCS900Strings.Color_Red,
            SCS900Strings.Color_White,
            SCS900Strings.Color_Yellow
        };

        /// <summary>
        /// Binds each color to its localized name and to the system name that JSONColorToColor
        /// matches without regard to case. The static constructor turns this table into the two
        /// lookup dictionaries.
        /// </summary>
        private static readonly ColorInfo[] colorInfos =
        {
            new ColorInfo
            {
                ColorName = Names[0],
                Color = colorValues[0],
                SystemColorName = "Aquamarine"
            },
            new ColorInfo
            {
                ColorName = Names[1],
                Color = colorValues[1],
                SystemColorName = "Black"
            },
            new ColorInfo
            {
                ColorName = Names[2],
                Color = colorValues[2],
                SystemColorName = "Blue"
            },
            new ColorInfo
            {
                ColorName = Names[3],
                Color = colorValues[3],
                SystemColorName = "Brown"
            },
            new ColorInfo
            {
                ColorName = Names[4],
                Color = colorValues[4],
                SystemColorName = "Cyan"
            },
            new ColorInfo
            {
                ColorName = Names[5],
                Color = colorValues[5],
                SystemColorName = "DarkGray"
            },
            new ColorInfo
            {
                ColorName = Names[6],
                Color = colorValues[6],
                SystemColorName = "Gray"
            },
            new ColorInfo
            {
                ColorName = Names[7],
                Color = colorValues[7],
                SystemColorName = "Green"
            },
            new ColorInfo
            {
                ColorName = Names[8],
                Color = colorValues[8],
                SystemColorName = "LightGray"
            },
            new ColorInfo
            {
                ColorName = Names[9],
                Color = colorValues[9],
                SystemColorName = "Lime"
            },
            new ColorInfo
            {
                ColorName = Names[10],
                Color = colorValues[10],
                SystemColorName = "Magenta"
            },
            new ColorInfo
            {
                ColorName = Names[11],
                Color = colorValues[11],
                SystemColorName = "Orange"
            },
            new ColorInfo
            {
                ColorName = Names[12],
                Color = colorValues[12],
                SystemColorName = "Purple"
            },
            new ColorInfo
            {
                ColorName = Names[13],
                Color = colorValues[13],
                SystemColorName = "Red"
            },
            new ColorInfo
            {
                ColorName = Names[14],
                Color = colorValues[14],
                SystemColorName = "White"
            },
            new ColorInfo
            {
                ColorName = Names[15],
                Color = colorValues[15],
                SystemColorName = "Yellow"
            }
        };

        /// <summary>
        /// Maps an invariant upper-cased system name, such as DARKGRAY, to its Color. It is sized
        /// from colorInfos.Length, so it must be declared after that array. The static constructor
        /// fills it once and JSONColorToColor reads it.
        /// </summary>
        private static readonly Dictionary<string, Color> convertColorDictionary =
            new Dictionary<string, Color>(colorInfos.Length);

        /// <summary>
        /// Maps a color's ARGB integer to its display name, so a Color built from the same ARGB
        /// value as a named entry still finds that name.
        /// </summary>
        private static readonly Dictionary<int, NLSmartString> colorToDisplayStringDictionary =
            new Dictionary<int, NLSmartString>(colorInfos.Length);

        /// <summary>
        /// Runs once before the class is first used. It creates FormatX, gives it its format
        /// resources, and fills both color dictionaries from colorInfos.
        /// </summary>
        static Formatters()
        {
            instance = null;
            FormatX = NLFormat.CreateNLFormat();
            FormatX.FormatResources = new SCS900FormatResources();
            foreach (var colorInfo in colorInfos)
            {
                // Add throws ArgumentException if two entries share a system name after
                // upper-casing, so system names must stay unique regardless of case.
                convertColorDictionary.Add(colorInfo.SystemColorName.ToUpper(CultureInfo.InvariantCulture), colorInfo.Color);
                // The indexer is used here instead of Add. If two colors ever had the same ARGB
                // value, the later entry's name would replace the earlier one instead of failing.
                colorToDisplayStringDictionary[colorInfo.Color.ToArgb()] = colorInfo.ColorName;
            } 
        }

        /// <summary>
        /// Builds a fresh set of formatter objects in the order int, double, date, time, bool,
        /// string; what they share is only the static FormatX. It also installs the string
        /// resources' ResourceManager as the static manager for NLResourceSmartString, so
        /// constructing another Formatters sets that static value again.
        /// </summary>
        public Formatters()
        {
            ResourceManager manager = SCS900Strings.ResourceManager;
            NLResourceSmartString.ResourceManager = manager;

            // Load all of the integer formatters
            Enum[] values = EnumArrayConverter.EnumToArray(IntFormatTypes.IFT_SIMPLE);
            // Walks the values EnumToArray returns and stops at IFT_LAST. That sentinel and
            // anything after it in the returned order get no entry, so GetIntFormatter throws
            // KeyNotFoundException for them.
            for (var i = 0; i < values.Length; i++)
            {
                var type = (IntFormatTypes)(object)values[i];
                if (type == IntFormatTypes.IFT_LAST)
                {
                    break;
                }
                // LoadIntFormatter may return null. The null is still stored, so the key exists
                // and the getter returns null rather than throwing.
                dctFormatters.Add((int)type, LoadIntFormatter(type));
            }

            // Load all of the double formatters
            values = EnumArrayConverter.EnumToArray(DoubleFormatTypes.DFT_SIMPLE);
            // Same sentinel rule as the int loop, ending at DFT_LAST.
            for (var i = 0; i < values.Length; i++)
            {
                var type = (DoubleFormatTypes)(object)values[i];
                if (type == DoubleFormatTypes.DFT_LAST)
                {
                    break;
                }
                dctFormatters.Add((int)type, LoadDoubleFormatter(type));
            }

            // Load all of the date formatters
            values = EnumArrayConverter.EnumToArray(DateFormatTypes.Short);
            // The date and time loops have no sentinel check, so every returned value gets a
            // formatter. Each formatter picks its long or short pattern from the value it is
            // given.
            for (var i = 0; i < values.Length; i++)
            {
                var type = (DateFormatTypes)(object)values[i];
                dctFormatters.Add((int)type, new DateFormatter(type));
            }

            // Load all of the time formatters
            values = EnumArrayConverter.EnumToArray(TimeFormatTypes.Long);
            for (var i = 0; i < values.Length; i++)
            {
                var type = (TimeFormatTypes)(object)values[i];
                dctFormatters.Add((int)type, new TimeFormatter(type));
            }

            // Load all of the bool formatters
            values = EnumArrayConverter.EnumToArray(BoolFormatTypes.BFT_SIMPLE);
            for (var i = 0; i < values.Length; i++)
            {
                var type = (BoolFormatTypes)(object)values[i];
                if (type == BoolFormatTypes.BFT_LAST)
                {
                    break;
                }
                dctFormatters.Add((int)type, LoadBoolFormatter(type));
            }

            // Load all of the string formatters
            values = EnumArrayConverter.EnumToArray(StringFormatTypes.SFT_FIRST);
            for (var i = 0; i < values.Length; i++)
            {
                var type = (StringFormatTypes)(object)values[i];
                // SFT_FIRST is skipped rather than stored, and SFT_LAST ends the loop, so
                // GetStringFormatter throws KeyNotFoundException for either.
                if (type == StringFormatTypes.SFT_FIRST)
                {
                    continue;
                }
                if (type == StringFormatTypes.SFT_LAST)
                {
                    break;
                }
                dctFormatters.Add((int)type, LoadStringFormatter(type));
            }
        }

        /// <summary>
        /// Creates the shared object on first read and returns the same one afterwards. The nested
        /// RoadNameFormatter reaches the positive vertical distance formatter through this
        /// property.
        /// </summary>
        public static Formatters Instance => instance ??= new Formatters();

        /// <summary>
        /// Forwards to the static FormatX rather than touching any stored formatter. Formatters
        /// call FormatX each time they run, so nothing held in dctFormatters needs rebuilding after
        /// a change.
        /// </summary>
        public void ChangeUnits(AngleUnits eDefaultAngleDisplayUnit, SurveyUnits eDefaultSurveyDisplayUnit, AzimuthFormats eDefaultAzimuthDisplayUnit, GridCoordinate eDefaultGridCoordinate) => FormatX.ChangeUnits(eDefaultAngleDisplayUnit, eDefaultSurveyDisplayUnit, eDefaultAzimuthDisplayUnit, eDefaultGridCoordinate);

        /// <summary>
        /// Pressure and temperature units are changed separately from ChangeUnits, again only on
        /// the shared FormatX that PressureFormatter and TemperatureFormatter call.
        /// </summary>
        public void ChangePressureUnit(PressureUnits eDefaultPressureUnit) => FormatX.ChangePressureUnit(eDefaultPressureUnit);

        public void ChangeTemperatureUnit(TemperatureUnits eDefaultTemperatureUnit) => FormatX.ChangeTemperatureUnit(eDefaultTemperatureUnit);

        /// <summary>
        /// Delegates to FormatX. The bearing and azimuth formatters apply the same call before
        /// display, and UnadjustForGridDirection is the counterpart applied after parsing.
        /// </summary>
        public double AdjustForGridDirection(double dAngle)
        {
            double result = FormatX.AdjustForGridDirection(dAngle);
            return result;
        }

        /// <summary>
        /// Returns the localized name for a color in the table. Colors are compared by ARGB value,
        /// so the Color's own name is never consulted.
        /// </summary>
        public static NLSmartString ColorToDisplayString(Color color)
        {
            // An ARGB value of 0 gets the Black display name instead of falling through to the
            // fixed-text branch.
            if (color.ToArgb() == 0)
            {
                return colorToDisplayStringDictionary[Color.Black.ToArgb()];
            }
            var flag = !colorToDisplayStringDictionary.TryGetValue(color.ToArgb(), out var value);
            if (flag)
            {
                // Colors outside the table come back as fixed, untranslated text built from
                // Color.ToString. Color.Navy is one example, since it is not among the sixteen
                // entries.
                return NLSmartString.FromFixedText(color.ToString());
            }
            return value;
        }

        /// <summary>
        /// Looks up a color by system name with case ignored: darkGray is upper-cased to DARKGRAY
        /// and maps to Color.DarkGray. The invariant culture keeps the upper-casing the same in
        /// every locale.
        /// </summary>
        public static Color JSONColorToColor(string value)
        {
            value = value.ToUpper(CultureInfo.InvariantCulture);
            // The indexer throws KeyNotFoundException for a name outside the sixteen listed in
            // colorInfos. A null value has already thrown NullReferenceException at ToUpper.
            var color = convertColorDictionary[value];
            return color;
        }

        /// <summary>
        /// Counterpart of AdjustForGridDirection, delegated to FormatX. The bearing and azimuth
        /// parsers apply the same call to the value they read.
        /// </summary>
        public double UnadjustForGridDirection(double dAdjudtedAngle)
        {
            double result = FormatX.UnadjustForGridDirection(dAdjudtedAngle);
            return result;
        }

        /// <summary>
        /// Only IFT_SIMPLE gets a formatter; every other int type yields null, which the
        /// constructor stores as is.
        /// </summary>
        private IIntFormatter LoadIntFormatter(IntFormatTypes type)
        {
            IIntFormatter formatter;
            if (type != IntFormatTypes.IFT_SIMPLE)
            {
                formatter = null;
            }
            else
            {
                formatter = new SimpleIntFormatter();
            }
            return formatter;
        }

        /// <summary>
        /// Chooses the double formatter class for each type, with DFT_SIMPLE handled outside the
        /// switch. Types not named in the switch fall to the discard arm and get null, so a new
        /// enum value without an arm here leaves GetDoubleFormatter returning null for it.
        /// </summary>
        private IDoubleFormatter LoadDoubleFormatter(DoubleFormatTypes type)
        {
            IDoubleFormatter formatter;
            if (type != DoubleFormatTypes.DFT_SIMPLE)
            {
                // Each arm creates a new object, so the four types sharing
                // HorizontalDistanceFormatter and the two sharing VerticalDistanceFormatter still
                // get separate instances. This matters because GetDoubleFormatter can write
                // FormatterUnits onto a stored instance.
                formatter = type switch
                {
                    DoubleFormatTypes.DFT_LAST => null,
                    DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE or DoubleFormatTypes.DFT_SLOPE_DISTANCE or DoubleFormatTypes.DFT_NORTHING or DoubleFormatTypes.DFT_EASTING => new HorizontalDistanceFormatter(),
                    DoubleFormatTypes.DFT_DOUBLE_OR_INT_HORIZONTAL_DISTANCE => new DoubleOrIntHorizontalDistanceFormatter(),
                    DoubleFormatTypes.DFT_VERTICAL_DISTANCE or DoubleFormatTypes.DFT_ELEVATION => new VerticalDistanceFormatter(),
                    DoubleFormatTypes.DFT_SIGNED_DISTANCE => new SignedDistanceFormatter(),
                    DoubleFormatTypes.DFT_HA => new HorizontalAngleFormatter(),
                    DoubleFormatTypes.DFT_VA => new VerticalAngleFormatter(),
                    DoubleFormatTypes.DFT_SMALL_ANGLE => new SmallAngleFormatter(),
                    DoubleFormatTypes.DFT_LATITUDE => new LatitudeFormatter(),
                    DoubleFormatTypes.DFT_LONGITUDE => new LongitudeFormatter(),
                    DoubleFormatTypes.DFT_STATION => new StationFormatter(),
                    DoubleFormatTypes.DFT_SIGNED_ANGLE => new SignedAngleFormatter(),
                    DoubleFormatTypes.DFT_GRADE => new GradeFormatter(),
                    DoubleFormatTypes.DFT_RISE2RUN => new RiseToRunFormatter(),
                    DoubleFormatTypes.DFT_RUN2RISE => new RunToRiseFormatter(),
                    DoubleFormatTypes.DFT_DOUBLE_OR_INTEGER => new DoubleOrIntegerFormatter(),
                    DoubleFormatTypes.DFT_BEARING => new BearingFormatter(),
                    DoubleFormatTypes.DFT_AZIMUTH => new AzimuthFormatter(),
                    DoubleFormatTypes.DFT_DECIMAL_AZIMUTH => new DecimalAzimuthFormatter(),
                    DoubleFormatTypes.DFT_LARGE_ANGLE => new LargeAngleFormatter(),
                    DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE => new PositiveVerticalDistanceFormatter(),
                    DoubleFormatTypes.DFT_SCALEBAR => new ScaleBarFormatter(),
                    DoubleFormatTypes.DFT_AREA => new AreaFormatter(),
                    DoubleFormatTypes.DFT_VOLUME => new VolumeFormatter(),
                    DoubleFormatTypes.DFT_PRESSURE => new PressureFormatter(),
                    DoubleFormatTypes.DFT_TEMPERATURE => new TemperatureFormatter(),
                    DoubleFormatTypes.DFT_TIME_DURATION => new TimeDurationFormatter(),
                    DoubleFormatTypes.DFT_PLANE_ELEVATION => new PlaneElevationFormatter(),
                    DoubleFormatTypes.DFT_DECIMAL_SMALL_ANGLE => new DecimalSmallAngleFormatter(),
                    DoubleFormatTypes.DFT_TRAVERSE_AZIMUTH => new TraverseAzimuthFormatter(),
                    _ => null
                };
            }
            else
            {
                formatter = new SimpleDoubleFormatter();
            }
            return formatter;
        }

        /// <summary>
        /// Only SFT_ROAD_NAME has a string formatter; other string types map to null.
        /// </summary>
        private IStringFormatter LoadStringFormatter(StringFormatTypes type)
        {
            IStringFormatter formatter;
            if (type != StringFormatTypes.SFT_ROAD_NAME)
            {
                formatter = null;
            }
            else
            {
                formatter = new RoadNameFormatter();
            }
            return formatter;
        }

        /// <summary>
        /// Only BFT_SIMPLE has a bool formatter; other bool types map to null.
        /// </summary>
        private IBoolFormatter LoadBoolFormatter(BoolFormatTypes type)
        {
            IBoolFormatter formatter;
            if (type != BoolFormatTypes.BFT_SIMPLE)
            {
                formatter = null;
            }
            else
            {
                formatter = new SimpleBoolFormatter();
            }
            return formatter;
        }

        /// <summary>
        /// Reads the stored entry and casts it with as, so a null entry or one of another formatter
        /// kind gives null. A type that was never stored throws KeyNotFoundException from the
        /// indexer. The single-argument getters below follow the same pattern.
        /// </summary>
        public IIntFormatter GetIntFormatter(IntFormatTypes type)
        {
            var intFormatter = dctFormatters[(int) type] as IIntFormatter;
            return intFormatter;
        }

        /// <summary>
        /// Returns a wrapper that parses with the stored formatter and then checks the result with
        /// the validator. Returns null when no int formatter is stored for the type.
        /// </summary>
        public IIntFormatter GetIntFormatter(IntFormatTypes type, IValidator<int> validator)
        {
            var val = dctFormatters[(int)type] as IIntFormatter;
            var flag = val != null;
            IIntFormatter result;
            if (!flag)
            {
                result = null;
            }
            else
            {
                // Gives the validator the wrapped formatter's ToString, so it can render values
                // the same way the field does. This writes to the caller's validator object and
                // replaces any function set on it before.
                validator.ToStringFunc = val.ToString;
                result = new ValidatingIntFormatter(val, validator);
            }
            return result;
        }

        public IDoubleFormatter GetDoubleFormatter(DoubleFormatTypes type)
        {
            var doubleFormatter = dctFormatters[(int) type] as IDoubleFormatter;
            return doubleFormatter;
        }

        /// <summary>
        /// Same wrapping as the int overload. In both, a null validator together with a stored
        /// formatter throws NullReferenceException at the ToStringFunc assignment.
        /// </summary>
        public IDoubleFormatter GetDoubleFormatter(DoubleFormatTypes type, IValidator<double> validator)
        {
            var val = dctFormatters[(int)type] as IDoubleFormatter;
            var flag = val == null;
            IDoubleFormatter result;
            if (!flag)
            {
                validator.ToStringFunc = val.ToString;
                result = new ValidatingDoubleFormatter(val, validator);
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Chooses between a caller-supplied formatter and the stored one. The custom formatter is
        /// used only when the type has a non-null stored formatter; otherwise null is returned even
        /// when customFormatter is given.
        /// </summary>
        public IDoubleFormatter GetDoubleFormatter(DoubleFormatTypes type, ICustomDoubleFormatter customFormatter, object formatterUnits)
        {
            var doubleFormatter = dctFormatters[(int) type] as IDoubleFormatter;
            var flag = doubleFormatter == null;
            IDoubleFormatter result;
            if (!flag)
            {
                var flag2 = customFormatter == null;
                if (!flag2)
                {
                    // The stored formatter only served as an existence check. Every call on the
                    // returned object goes to customFormatter together with formatterUnits.
                    result = new CustomDoubleFormatter(customFormatter, formatterUnits);
                }
                else
                {
                    // Without a custom formatter, the units are written onto the shared stored
                    // instance and that instance is returned. The setting therefore also applies
                    // to every other holder of the formatter for this type. StationFormatter keeps
                    // the value; the base setter discards it.
                    doubleFormatter.FormatterUnits = formatterUnits;
                    result = doubleFormatter;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        public IStringFormatter GetStringFormatter(StringFormatTypes type)
        {
            var stringFormatter = dctFormatters[(int) type] as IStringFormatter;
            return stringFormatter;
        }

        public IDateTimeFormatter GetDateFormatter(DateFormatTypes type)
        {
            var dateTimeFormatter = dctFormatters[(int) type] as IDateTimeFormatter;
            return dateTimeFormatter;
        }

        public IDateTimeFormatter GetTimeFormatter(TimeFormatTypes type)
        {
            var dateTimeFormatter = dctFormatters[(int) type] as IDateTimeFormatter;
            return dateTimeFormatter;
        }

        public IBoolFormatter GetBooleanFormatter(BoolFormatTypes type)
        {
            var boolFormatter = dctFormatters[(int) type] as IBoolFormatter;
            return boolFormatter;
        }

        /// <summary>
        /// Reads FormatX's current default on each access rather than a stored copy.
        /// </summary>
        public int DistancePrecision
        {
            get
            {
                int defaultDistancePrecision = FormatX.DefaultDistancePrecision;
                return defaultDistancePrecision;
            }
        }

        /// <summary>
        /// Common base for the double formatters. The convenience overloads fill in forEdit false
        /// and appendUnits true and route to the two abstract overloads, so a subclass implements
        /// only those plus FromString.
        /// </summary>
        private abstract class DoubleFormatterBase : IFormatter, IDoubleFormatter
        {
            public NLSmartString ToString(double from) => ToString(from, false, true);

            /// <summary>
            /// A supplied precision selects the four-argument overload, and in many subclasses that
            /// calls FormatDouble. For example, HorizontalAngleFormatter.ToString(1.2, 3) becomes
            /// FormatDouble(1.2, 3, false), a bare number, even though appendUnits is true here.
            /// </summary>
            public NLSmartString ToString(double from, int precision) => ToString(from, false, true, precision);

            public NLSmartString ToString(double from, bool forEdit) => ToString(from, forEdit, true);

            public NLSmartString ToString(double from, bool forEdit, int precision) => ToString(from, forEdit, true, precision);

            public abstract NLSmartString ToString(double from, bool forEdit, bool appendUnits);

            public abstract NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision);

            public abstract double FromString(string from);
            /// <summary>
            /// Units are ignored by default. StationFormatter is the only subclass here that
            /// overrides this to keep the value.
            /// </summary>
            public virtual object FormatterUnits { set { } }

            /// <summary>
            /// Only SimpleDoubleFormatter overrides this, and its subclass DoubleOrIntegerFormatter
            /// inherits that override. On every other formatter, including the validating and
            /// custom wrappers, the call throws NotSupportedException.
            /// </summary>
            public virtual NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision,
                bool useInvariantCultureDecimal)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Plain number formatting with no units. appendUnits is accepted but never passed on.
        /// </summary>
        private class SimpleDoubleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision, bool useInvariantCultureDecimal) => FormatX.FormatDouble(from, precision, forEdit, useInvariantCultureDecimal);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            /// <summary>
            /// Without a precision, four decimals are used and forEdit is passed through unchanged.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatDouble(from, 4, forEdit);

            /// <summary>
            /// A parse failure is reported by returning NLConstants.MISSING_VALUE rather than by
            /// throwing, so callers must test for that value. Most unit-aware formatters below
            /// throw FormatInvalidValueException instead.
            /// </summary>
            public override double FromString(string from)
            {
                var flag = FormatX.TextToDouble(from, out var result);
                double result2;
                if (flag)
                {
                    result2 = result;
                }
                else
                {
                    result2 = NLConstants.MISSING_VALUE;
                }
                return result2;
            }
        }

        /// <summary>
        /// Decorator that formats exactly like the wrapped formatter and adds a check only when
        /// parsing.
        /// </summary>
        private class ValidatingDoubleFormatter : DoubleFormatterBase
        {
            private readonly IDoubleFormatter _subFormatter;
            private readonly IValidator<double> _validator;

            public ValidatingDoubleFormatter(IDoubleFormatter subFormatter, IValidator<double> validator)
            {
                _subFormatter = subFormatter;
                _validator = validator;
            }

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => _subFormatter.ToString(from, forEdit, appendUnits, precision);

            /// <summary>
            /// The three- and four-argument overloads pass straight through. The two-argument ones
            /// from the base arrive here with forEdit false and appendUnits true.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => _subFormatter.ToString(from, forEdit, appendUnits);

            /// <summary>
            /// Parses first, so a FormatInvalidValueException from the wrapped formatter escapes
            /// unchanged. Only a value that parses but fails IsValid becomes a FormatParseException
            /// carrying the validator's reason. A MISSING_VALUE returned by SimpleDoubleFormatter
            /// reaches the validator like any other number.
            /// </summary>
            public override double FromString(string from)
            {
                NLSmartString reason;
                var val = _subFormatter.FromString(from);
                var flag = !_validator.IsValid(val, out reason);
                if (flag)
                {
                    throw new FormatParseException(reason);
                }
                return val;
            }
        }

        /// <summary>
        /// Station display and parsing depend on the StationFormats value stored through
        /// FormatterUnits. Until that setter runs, _eFormat holds the enum's default value.
        /// </summary>
        private class StationFormatter : DoubleFormatterBase
        {
            private StationFormats _eFormat;

            public override object FormatterUnits
            {
                // The unboxing cast throws if value is not a boxed StationFormats, and that
                // includes null.
                set => _eFormat = (StationFormats) value;
            }

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            /// <summary>
            /// Only this overload uses the station format; the precision overload above shows a
            /// plain number.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatPlainStation(from, forEdit, _eFormat);

            public override double FromString(string from)
            {
                double result;
                // Parsing uses the same stored format as display, so changing FormatterUnits
                // between a ToString and a FromString changes how the text is read back.
                var flag = FormatX.ParsePlainStation(from, _eFormat, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Adapter that sends both formatting overloads and parsing to the caller's
        /// ICustomDoubleFormatter, along with the units captured when GetDoubleFormatter built it.
        /// It never calls FormatX.
        /// </summary>
        private class CustomDoubleFormatter : DoubleFormatterBase
        {
            private readonly ICustomDoubleFormatter _customFormatter;
            private readonly object _formatterUnits;

            public CustomDoubleFormatter(ICustomDoubleFormatter customFormatter, object formatterUnits)
            {
                _customFormatter = customFormatter;
                _formatterUnits = formatterUnits;
            }

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => _customFormatter.ToCustomString(from, forEdit, appendUnits, _formatterUnits);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => _customFormatter.ToCustomString(from, forEdit, appendUnits, precision, _formatterUnits);

            public override double FromString(string from) => _customFormatter.FromCustomString(from, _formatterUnits);
        }

        /// <summary>
        /// With a precision, the value is shown as a bare number. Without one, FormatDistance
        /// receives forEdit and appendUnits.
        /// </summary>
        private class SignedDistanceFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatDistance(from, forEdit, appendUnits);

            /// <summary>
            /// Text that TextToDistance rejects raises FormatInvalidValueException. The same false
            /// second argument is passed by every distance parser in this class.
            /// </summary>
            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDistance(from, false, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Serves horizontal, slope, northing and easting values. Unlike most siblings, its
        /// precision overload still calls FormatHorizontalDistance with appendUnits rather than
        /// FormatDouble.
        /// </summary>
        private class HorizontalDistanceFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatHorizontalDistance(from, forEdit, appendUnits, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatHorizontalDistance(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDistance(from, false, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Differs from its base only in the three-argument overload, which passes an extra true to
        /// FormatHorizontalDistance. Precision formatting and parsing are inherited.
        /// </summary>
        private class DoubleOrIntHorizontalDistanceFormatter : HorizontalDistanceFormatter
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatHorizontalDistance(from, forEdit, appendUnits, true);
        }

        /// <summary>
        /// Shows values through FormatScaleBarDistance but inherits horizontal-distance precision
        /// formatting and parsing.
        /// </summary>
        private class ScaleBarFormatter : HorizontalDistanceFormatter
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatScaleBarDistance(from, forEdit, appendUnits, true);
        }

        /// <summary>
        /// Serves both vertical distances and elevations. Like the horizontal formatter, its
        /// precision overload keeps calling FormatVerticalDistance.
        /// </summary>
        private class VerticalDistanceFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatVerticalDistance(from, forEdit, appendUnits, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatVerticalDistance(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDistance(from, false, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Shows values as vertical distances but refuses negative input when parsing.
        /// RoadNameFormatter uses it to show the size of the subgrade offset.
        /// </summary>
        private class PositiveVerticalDistanceFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatVerticalDistance(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDistance(from, false, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                // This check runs only after a successful parse, and it throws the same exception
                // as unreadable text does. -0.0 compares equal to 0.0, so it is accepted.
                var flag2 = result < 0.0;
                if (flag2)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Same display and parsing as the vertical distance formatter, except that a given
        /// precision produces a bare number through FormatDouble.
        /// </summary>
        private class PlaneElevationFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatVerticalDistance(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDistance(from, false, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Horizontal angles use FormatHA for display and TextToAngle with AngleTypes.HA for
        /// parsing, throwing on rejected text.
        /// </summary>
        private class HorizontalAngleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatHA(from, forEdit);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToAngle(from, AngleTypes.HA, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        private class VerticalAngleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatVA(from, forEdit);

            public override double FromString(string from)
            {
                // The boolean TextToAngle returns is not examined, so this parser never throws on
                // its own and returns whatever TextToAngle left in result. The small, decimal
                // small, signed, latitude and longitude parsers below handle it the same way.
                FormatX.TextToAngle(from, AngleTypes.VA, out var result);
                return result;
            }
        }

        /// <summary>
        /// Display, precision display and parsing all use AngleTypes.SmallAngle.
        /// </summary>
        private class SmallAngleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatAngle(from, forEdit, AngleTypes.SmallAngle, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatAngle(from, forEdit, AngleTypes.SmallAngle);

            public override double FromString(string from)
            {
                FormatX.TextToAngle(from, AngleTypes.SmallAngle, out var result);
                return result;
            }
        }

        /// <summary>
        /// Mixes angle types. The precision overload formats as SmallAngle, while the plain
        /// overload and parsing use DMSPlain, so text made by the precision overload is read back
        /// as DMSPlain.
        /// </summary>
        private class DecimalSmallAngleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatAngle(from, forEdit, AngleTypes.SmallAngle, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatAngle(from, forEdit, AngleTypes.DMSPlain);

            public override double FromString(string from)
            {
                double result;
                FormatX.TextToAngle(from, AngleTypes.DMSPlain, out result);
                return result;
            }
        }

        /// <summary>
        /// Shows values with FormatLatitude. Parsing strips an optional N or S hemisphere letter
        /// from either end, then reads the rest with AngleTypes.DdS.
        /// </summary>
        private class LatitudeFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatLatitude(from, forEdit, 5);

            public override double FromString(string from)
            {
                const string NorthNoSpace = "N";
                const string SouthNoSpace = "S";

                var hemisphere = string.Empty;
                // Substring(0, 1) throws ArgumentOutOfRangeException on an empty string, and a
                // null string throws NullReferenceException. The letter match is case-sensitive,
                // so a lower-case n stays in the text handed to TextToAngle.
                var first = from.Substring(0, 1);
                if (first == NorthNoSpace || first == SouthNoSpace)
                {
                    // leading hemisphere letter
                    hemisphere = first;
                    from = from.Substring(1, from.Length - 1);
                }
                else
                {
                    // This is tried only when the first character is not a hemisphere letter. In
                    // N12S only the leading N is removed and the trailing S stays in the text.
                    var last = from.Substring(from.Length - 1, 1);
                    if (last == NorthNoSpace || last == SouthNoSpace)
                    {
                        // trailing hemisphere letter
                        hemisphere = last;
                        from = from.Substring(0, from.Length - 1);
                    }
                }

                FormatX.TextToAngle(from, AngleTypes.DdS, out var result);

                // South flips the sign after parsing: S45.5 and 45.5S both parse the text 45.5 and
                // negate the result. Text without a letter keeps whatever sign TextToAngle
                // produced.
                if (hemisphere == SouthNoSpace)
                {
                    result = -result;
                }

                return result;
            }
        }

        /// <summary>
        /// Mirror of LatitudeFormatter using E and W. A W negates the parsed value, and the same
        /// empty-string and letter-case rules apply.
        /// </summary>
        private class LongitudeFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatLongitude(from, forEdit, 5);

            public override double FromString(string from)
            {
                const string EastNoSpace = "E";
                const string WestNoSpace = "W";

                var hemisphere = string.Empty;
                var first = from.Substring(0, 1);
                if (first == EastNoSpace || first == WestNoSpace)
                {
                    // leading hemisphere letter
                    hemisphere = first;
                    from = from.Substring(1, from.Length - 1);
                }
                else
                {
                    var last = from.Substring(from.Length - 1, 1);
                    if (last == EastNoSpace || last == WestNoSpace)
                    {
                        // trailing hemisphere letter
                        hemisphere = last;
                        from = from.Substring(0, from.Length - 1);
                    }
                }

                FormatX.TextToAngle(from, AngleTypes.DdS, out var result);

                if (hemisphere == WestNoSpace)
                {
                    result = -result;
                }

                return result;
            }
        }

        /// <summary>
        /// Display, precision display and parsing all use AngleTypes.DMSSigned.
        /// </summary>
        private class SignedAngleFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatAngle(from, forEdit, AngleTypes.DMSSigned, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatAngle(from, forEdit, AngleTypes.DMSSigned);

            public override double FromString(string from)
            {
                double result;
                FormatX.TextToAngle(from, AngleTypes.DMSSigned, out result);
                return result;
            }
        }

        /// <summary>
        /// Grade display. With a precision, appendUnits chooses between a bare FormatDouble number
        /// and FormatGrade with its last flag true. The base two-argument overload passes
        /// appendUnits true, so ToString(v, 3) takes the FormatGrade path.
        /// </summary>
        private class GradeFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => !appendUnits ? FormatX.FormatDouble(from, precision, forEdit) : FormatX.FormatGrade(from, precision, forEdit, true, true);

            /// <summary>
            /// Without a precision, two decimals and a false last flag are used, and appendUnits is
            /// not consulted.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatGrade(from, 2, forEdit, true, false);

            public override double FromString(string from)
            {
                double result;
                // IsGrade both checks and converts the text; rejected text raises
                // FormatInvalidValueException.
                var flag = FormatX.IsGrade(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// FormatRunRise gets false here and true in RunToRiseFormatter, with two decimals when no
        /// precision is given.
        /// </summary>
        private class RiseToRunFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatRunRise(from, precision, false);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatRunRise(from, 2, false);

            /// <summary>
            /// Every input, readable or not, yields NLConstants.MISSING_VALUE without an exception.
            /// RunToRiseFormatter does the same.
            /// </summary>
            public override double FromString(string from) => NLConstants.MISSING_VALUE;
        }

        private class RunToRiseFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatRunRise(from, precision, true);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatRunRise(from, 2, true);

            public override double FromString(string from) => NLConstants.MISSING_VALUE;
        }

        /// <summary>
        /// The grid-direction adjustment is applied to the value before FormatBearing and undone
        /// after parsing. The value passed in and the value returned are therefore both on the
        /// unadjusted side.
        /// </summary>
        private class BearingFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits)
            {
                from = FormatX.AdjustForGridDirection(from);

                var result = FormatX.FormatBearing(from, forEdit);
                return result;
            }

            public override double FromString(string from)
            {
                // The angle unit is read from FormatX when parsing happens, so text is read in
                // whatever unit is current at that moment.
                var flag = FormatX.TextToBearingOrAzimuth(from, FormatX.DefaultAngleDisplayUnit, out var result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                // Rejected text has already thrown, so only a parsed value gets unadjusted.
                result = FormatX.UnadjustForGridDirection(result);
                return result;
            }
        }

        /// <summary>
        /// Same adjustment and parsing path as BearingFormatter; only the display call differs,
        /// FormatAzimuth.
        /// </summary>
        private class AzimuthFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits)
            {
                from = FormatX.AdjustForGridDirection(from);

                var result = FormatX.FormatAzimuth(from, forEdit);
                return result;
            }

            public override double FromString(string from)
            {
                var flag = FormatX.TextToBearingOrAzimuth(from, FormatX.DefaultAngleDisplayUnit, out var result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                result = FormatX.UnadjustForGridDirection(result);
                return result;
            }
        }

        /// <summary>
        /// ToString adjusts for grid direction before FormatTraverseAzimuth. FromString always
        /// throws NotSupportedException, so this formatter is display-only.
        /// </summary>
        private class TraverseAzimuthFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits)
            {
                from = FormatX.AdjustForGridDirection(from);

                var result = FormatX.FormatTraverseAzimuth(from, forEdit);
                return result;
            }

            public override double FromString(string from) => throw new NotSupportedException();
        }

        /// <summary>
        /// Decimal azimuths are shown with and without a precision. No grid-direction adjustment is
        /// applied, and parsing throws NotSupportedException.
        /// </summary>
        private class DecimalAzimuthFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDecimalAzimuth(from, forEdit, precision);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatDecimalAzimuth(from, forEdit);

            public override double FromString(string from) => throw new NotSupportedException();
        }

        private class LargeAngleFormatter : DoubleFormatterBase
        {
            /// <summary>
            /// The precision is ignored, and both overloads make the same
            /// FormatSignedLargePlainAngle call. Parsing reads a plain double with TextToDouble and
            /// throws on rejected text.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatSignedLargePlainAngle(from, forEdit, appendUnits);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatSignedLargePlainAngle(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDouble(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        private class AreaFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            /// <summary>
            /// FormatArea receives appendUnits but not forEdit. Parsing reads the text through
            /// TextToDouble and throws on rejected text.
            /// </summary>
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatArea(from, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDouble(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Volume counterpart of AreaFormatter, with the same argument pattern.
        /// </summary>
        private class VolumeFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatVolume(from, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDouble(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Pressure display and parsing both go through FormatX pressure calls, and
        /// ChangePressureUnit sets the unit on that same FormatX.
        /// </summary>
        private class PressureFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatPressure(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToPressure(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Temperature counterpart of PressureFormatter; its unit is set through
        /// ChangeTemperatureUnit.
        /// </summary>
        private class TemperatureFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatTemperature(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToTemperature(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Durations are shown through FormatTimeDuration, but text is read back as a plain double
        /// by TextToDouble.
        /// </summary>
        private class TimeDurationFormatter : DoubleFormatterBase
        {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) => FormatX.FormatTimeDuration(from, forEdit, appendUnits);

            public override double FromString(string from)
            {
                double result;
                var flag = FormatX.TextToDouble(from, out result);
                if (!flag)
                {
                    throw new FormatInvalidValueException();
                }
                return result;
            }
        }

        /// <summary>
        /// Drops the fractional part when it is all zeros and otherwise keeps the four-decimal text
        /// from SimpleDoubleFormatter. Parsing throws on bad text instead of returning
        /// MISSING_VALUE.
        /// </summary>
        private class DoubleOrIntegerFormatter : SimpleDoubleFormatter {
            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision) => FormatX.FormatDouble(from, precision, forEdit);

            public override NLSmartString ToString(double from, bool forEdit, bool appendUnits) {
                // The base call always passes forEdit false, so the forEdit given to this overload
                // has no effect, and four decimals are used.
                var result = base.ToString(from, false, false).ToUSEnglish();

                // The separator comes from the current culture. When it is not found, LastIndexOf
                // returns -1 and the scan below starts at index 0.
                var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                var rightOfDecimal = result.LastIndexOf(separator);
                var startZeroSearch = rightOfDecimal + 1;
                var allZeroes = true;
                // Scans every character after the separator, and an empty tail, as in text ending
                // with the separator, counts as all zeros. For 12.0000 the separator is at index
                // 2, indexes 3 to 6 are all '0', and allZeroes stays true.
                for(var i = startZeroSearch; i < result.Length; i++) {
                    var character = result[i];
                    if(!character.Equals('0')) {
                        allZeroes = false;
                        break;
                    }
                }

                // Text of two characters or fewer is kept unchanged. 12.0000 has length 7, so it
                // becomes 12, while 12.5000 keeps its digits because '5' ended the scan.
                if(allZeroes && result.Length > 2) {
                    result = result.Substring(0, rightOfDecimal);
                }
                return NLSmartString.FromFixedText(result);
            }

            public override double FromString(string from) {
                var result = FormatX.TextToDouble(from, out var dResult);
                if(!result) {
                    throw new FormatInvalidValueException();
                }
                return dResult;
            }
        }

        /// <summary>
        /// Integer formatting with no units; NLSmartString.From does the display conversion.
        /// </summary>
        private class SimpleIntFormatter : IFormatter, IIntFormatter
        {
            public NLSmartString ToString(int from) => NLSmartString.From(from);

            public int FromString(string from)
            {
                try
                {
                    // Convert.ToInt32 returns 0 for a null string, so null parses as zero rather
                    // than failing.
                    return Convert.ToInt32(from);
                }
                catch (Exception)
                {
                    // Format and overflow errors both become FormatInvalidValueException. For
                    // example, 3000000000 is beyond int range and raises OverflowException first.
                    throw new FormatInvalidValueException();
                }
            }
        }

        /// <summary>
        /// Int counterpart of ValidatingDoubleFormatter: display is unchanged, and parsing is
        /// followed by the validator check.
        /// </summary>
        private class ValidatingIntFormatter : IFormatter, IIntFormatter
        {
            private readonly IIntFormatter _subFormatter;
            private readonly IValidator<int> _validator;

            public ValidatingIntFormatter(IIntFormatter subFormatter, IValidator<int> validator)
            {
                _subFormatter = subFormatter;
                _validator = validator;
            }

            public NLSmartString ToString(int from) => _subFormatter.ToString(from);

            public int FromString(string from)
            {
                // A parse failure from the wrapped formatter escapes before validation. A value
                // that parses but is rejected throws FormatParseException with the validator's
                // reason.
                var val = _subFormatter.FromString(from);
                var flag = !_validator.IsValid(val, out var reason);
                if (flag)
                {
                    throw new FormatParseException(reason);
                }
                return val;
            }
        }

        /// <summary>
        /// Date formatter created per DateFormatTypes value by the Formatters constructor. It is
        /// public, unlike its siblings, so Type can be read from outside.
        /// </summary>
        public class DateFormatter : IFormatter, IDateTimeFormatter
        {
            private Brimeto.Notelib.Units.DateFormats _eFormat;
            public DateFormatTypes Type { get; private set; }

            public DateFormatter(DateFormatTypes type)
            {
                Type = type;
                // Only DateFormatTypes.Long maps to DF_LONG; Short and any other value fall back
                // to DF_SHORT.
                _eFormat = Type == DateFormatTypes.Long ? Brimeto.Notelib.Units.DateFormats.DF_LONG : Brimeto.Notelib.Units.DateFormats.DF_SHORT;
            }

            public NLSmartString ToString(DateTime dateTime) => FormatX.FormatDate(dateTime, _eFormat);

            public DateTime FromString(string from)
            {
                var result = FormatX.TextToDate(from, _eFormat, out var result2);
                DateTime result3;
                if (result)
                {
                    result3 = result2;
                }
                else
                {
                    // Text that cannot be read yields DateTime.MinValue instead of an exception,
                    // so callers compare against that value to detect failure.
                    result3 = DateTime.MinValue;
                }
                return result3;
            }
        }

        /// <summary>
        /// Time counterpart of DateFormatter: Long selects TF_LONG, anything else selects TF_SHORT,
        /// and a failed parse gives DateTime.MinValue.
        /// </summary>
        private class TimeFormatter : IFormatter, IDateTimeFormatter
        {
            private Brimeto.Notelib.Units.TimeFormats _eFormat;

            public TimeFormatTypes Type { get; private set; }

            public TimeFormatter(TimeFormatTypes type)
            {
                Type = type;
                _eFormat = Type == TimeFormatTypes.Long ? Brimeto.Notelib.Units.TimeFormats.TF_LONG : Brimeto.Notelib.Units.TimeFormats.TF_SHORT;
            }

            public NLSmartString ToString(DateTime dateTime) => FormatX.FormatTime(dateTime, _eFormat);

            public DateTime FromString(string from)
            {
                var result = FormatX.TextToTime(from, _eFormat, out var result2);
                DateTime result3;
                if (result)
                {
                    result3 = result2;
                }
                else
                {
                    result3 = DateTime.MinValue;
                }
                return result3;
            }
        }

        private class SimpleBoolFormatter : IFormatter, IBoolFormatter
        {
            /// <summary>
            /// bool.ToString gives True or False, and lower-casing with the invariant culture
            /// yields true or false in every locale.
            /// </summary>
            public NLSmartString ToString(bool from) => NLSmartString.FromFixedText(from.ToString(CultureInfo.InvariantCulture).ToLower(CultureInfo.InvariantCulture));

            /// <summary>
            /// Convert.ToBoolean accepts true and false in any letter case, returns false for null,
            /// and throws FormatException for other text. It is not mapped to
            /// FormatInvalidValueException as the int parser does.
            /// </summary>
            public bool FromString(string from) => Convert.ToBoolean(from);
        }

        /// <summary>
        /// Adds the current subgrade offset to a road name for display and strips it again when
        /// parsing.
        /// </summary>
        private class RoadNameFormatter : IFormatter, IStringFormatter
        {
            public NLSmartString ToString(NLSmartString from)
            {
                // The subgrade comes from shared static workflow settings, not from the argument,
                // so the same name formats differently once that setting changes.
                var subgrade = StakeoutRoadSettingWorkflowArgs.RoadSubgrade.DoubleValue;
                string text;
                NLSmartString value;
                // An exact zero returns the name untouched. A NaN subgrade is not equal to zero,
                // so it continues and takes the minus branch, because NaN >= 0.0 is false.
                if (subgrade != 0.0)
                {
                    var isPositive = subgrade >= 0.0;
                    var absoluteSubgrade = Math.Abs(subgrade);
                    var positiveVerticalDistanceFormatter = Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE);
                    // The offset's size is shown without units through the positive vertical
                    // distance formatter, and the sign is carried by the template. Example: name
                    // Main with subgrade -0.25 gives absoluteSubgrade 0.25 and the ({0}-{1})
                    // template.
                    value = positiveVerticalDistanceFormatter.ToString(absoluteSubgrade, false, false);

                    text = isPositive
                        ? "({0}+{1})"
                        : "({0}-{1})";
                }
                else
                {
                    return from;
                }

                return NLSmartString.FromFixedText(text, from, value);
            }

            /// <summary>
            /// Cuts the text at the first '+', or at the first '-' when there is no '+', and
            /// returns what comes before it. Text containing neither is returned whole.
            /// </summary>
            public string FromString(string from)
            {
                // '+' is searched across the whole text first, so A-1+0.5 is cut at index 3 and
                // yields A-1. A name that itself contains '+' is cut at that character.
                var i = from.IndexOf('+');
                if (i < 0)
                {
                    i = from.IndexOf('-');
                }

                return i >= 0 ? from.Substring(0, i) : from;
            }
        }

        /// <summary>
        /// One row of the color table: the system name matched by JSONColorToColor, the localized
        /// display name, and the color value.
        /// </summary>
        internal struct ColorInfo
        {
            public string SystemColorName;
            public NLSmartString ColorName;
            public Color Color;
        }
    }
}
