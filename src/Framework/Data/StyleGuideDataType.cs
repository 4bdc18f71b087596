using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// This class is used to provide a point format identifier to the UI.
    /// It encapsulates both the enum value and a localized string, so that the
    /// UI is not aware of the enum and so that it does not need to handle its
    /// own localization.
    /// </summary>
    public class StyleGuideDataType : INLFormattableSmartString
    {

        /// <summary>
        /// Both fields are readonly, so an instance never changes which type or label it holds once
        /// built.
        /// </summary>
        readonly StyleGuideDataTypes type;
        readonly NLSmartString pointFormatTypeString;

        /// <summary>
        /// Gets the enum value of the point format this instance represents.
        /// </summary>
        public StyleGuideDataTypes Type
        {
            get { return type; }
        }

        /// <summary>
        /// Initializes a new instance of the StyleGuideDataType class.
        /// </summary>
        /// <param name="type">The point format type this instance will use.</param>
        /// <param name="str">The string associated with the given
        /// point format type</param>
        public StyleGuideDataType(StyleGuideDataTypes type, NLSmartString str)
        {
            this.type = type;
            this.pointFormatTypeString = str;
        }

        /// <summary>
        /// Gets the localized string for this point format type.
        /// </summary>
        public NLSmartString ToSmartString()
        {
            return pointFormatTypeString;
        }

        /// <summary>
        /// Formats through the smart string, so the text follows whatever localization that string
        /// applies.
        /// </summary>
        public override string ToString()
        {
            // Throws if the instance was built with a null string; nothing in the constructor
            // rejects one.
            return pointFormatTypeString.ToString();
        }

        /// <summary>
        /// Returns the string corresponding to the specified point format type.
        /// </summary>
        /// <param name="type"> The StyleGuideDataTypes value to get it's string for.</param>
        public static NLSmartString GetStringFromType(StyleGuideDataTypes type)
        {
            // Every value listed below maps to a label; None maps to an empty smart string rather
            // than null.
            NLSmartString result;
            switch (type)
            {
                case StyleGuideDataTypes.PointName:
                    result = SCS900Strings.Lbl_PointName;
                    break;

                case StyleGuideDataTypes.PointCode:
                    result = SCS900Strings.Lbl_PointCode;
                    break;

                case StyleGuideDataTypes.PointType:
                    result = SCS900Strings.Lbl_PointType;
                    break;

                case StyleGuideDataTypes.Northing:
                    result = SCS900Strings.Lbl_Northing;
                    break;

                case StyleGuideDataTypes.Easting:
                    result = SCS900Strings.Lbl_Easting;
                    break;

                case StyleGuideDataTypes.Elevation:
                    result = SCS900Strings.Lbl_Elevation;
                    break;

                // HA, VA and SD are used as they stand; only their labels come from resources.
                case StyleGuideDataTypes.HA:
                    result = SCS900Strings.Lbl_HA;
                    break;

                case StyleGuideDataTypes.VA:
                    result = SCS900Strings.Lbl_VA;
                    break;

                case StyleGuideDataTypes.SD:
                    result = SCS900Strings.Lbl_SD;
                    break;

                // TargetHeight shares its label with antenna height, so both readings show the
                // same text.
                case StyleGuideDataTypes.TargetHeight:
                    result = SCS900Strings.Lbl_AntennaTargetHeight;
                    break;

                case StyleGuideDataTypes.Latitude:
                    result = SCS900Strings.Lbl_Latitude;
                    break;

                case StyleGuideDataTypes.Longitude:
                    result = SCS900Strings.Lbl_Longitude;
                    break;

                case StyleGuideDataTypes.WGSHt:
                    result = SCS900Strings.Item_WGSHt;
                    break;

                case StyleGuideDataTypes.PDOP:
                    result = SCS900Strings.Item_PDOPValue;
                    break;

                case StyleGuideDataTypes.Date:
                    result = SCS900Strings.Lbl_Date;
                    break;

                case StyleGuideDataTypes.Time:
                    result = SCS900Strings.Lbl_Time;
                    break;

                // None yields an empty string, so a column with no data still has a non-null
                // label.
                case StyleGuideDataTypes.None:
                    result = NLSmartString.Empty;
                    break;

                // Any value not listed returns null, so callers must check before formatting; a
                // new enum member needs its own case here.
                default:
                    result = null;
                    break;
            }

            return result;
        }
    }
}
