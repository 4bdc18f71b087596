/*
 * Maps each ConverterTypes value to an object that converts a boxed double between meters or
 * radians and the user's display units through Formatters.FormatX. The constructor walks the
 * enum's members, builds one converter per member until it reaches CT_LAST, and stores them in a
 * list. GetConverter then picks one by casting the enum value to an int and using it as the list
 * index. Instance creates a static container on first use, but the public constructor also allows
 * separate containers.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public class Converters : IConverterContainer
    {
        #region Public
        /// <summary>
        /// Created on the first read and the same object is returned on every later read.
        /// </summary>
        public static Converters Instance
        {
            get
            {
                if ( _converters == null )
                    _converters = new Converters();
                return _converters;
            }
        }

        public Converters()
        {
            // The argument only selects the enum type, so every member of ConverterTypes comes
            // back, including CT_LAST.
            Enum[] types = EnumArrayConverter.EnumToArray( ConverterTypes.CT_USER_UNITS_TO_METERS );
            for ( int i = 0; i < types.Length; i++ )
            {
                ConverterTypes convType = (ConverterTypes)( types[ i ] );
                // CT_LAST works as an end marker: neither it nor any member after it in the
                // returned array is registered.
                if ( convType == ConverterTypes.CT_LAST )
                    break;

                // The position in the list becomes the index GetConverter uses, so the order of
                // registration has to match the enum's numeric values starting from zero.
                m_registered.Add( CreateConverter( convType ) );
            }
        }

        #endregion

        #region Private
        List<IConverter> m_registered = new List<IConverter>( 4 );

        /// <summary>
        /// A member without a case here yields null, and that null is still added to the list,
        /// which keeps the index positions aligned.
        /// </summary>
        private IConverter CreateConverter( ConverterTypes type )
        {
            switch ( type )
            {
                case ConverterTypes.CT_USER_UNITS_TO_METERS:
                    return new UserUnitsToMeters();
                case ConverterTypes.CT_METERS_TO_USER_UNITS:
                    return new MetersToUserUnits();
                case ConverterTypes.CT_RAD_TO_USER_ANGLE:
                    return new RadToUserAngle();
                case ConverterTypes.CT_RAD_TO_USER_AZIMUTH:
                    return new RadToUserAzimuth();

                default:
                    break;
            }
            return null;
        }

        private class UserUnitsToMeters : IConverter
        {
            /// <summary>
            /// If NLFormat.IsAssignable rejects the type of from, the caller gets Double.MinValue
            /// as a marker value instead of an exception, and a null from throws at GetType.
            /// </summary>
            public object Convert( object from )
            {
                if ( !Notelib.NLFormat.IsAssignable( from.GetType(), typeof( double ) ) )
                    return Double.MinValue;
                return Formatters.FormatX.UserUnitsToMeters( (double)from );
            }
        }

        private class MetersToUserUnits : IConverter
        {
            public object Convert( object from )
            {
                if ( !Notelib.NLFormat.IsAssignable( from.GetType(), typeof( double ) ) )
                    return Double.MinValue;
                return Formatters.FormatX.MetersToUserUnits( (double)from );
            }
        }
        private class RadToUserAngle : IConverter
        {
            public object Convert( object from )
            {
                if ( !Notelib.NLFormat.IsAssignable( from.GetType(), typeof( double ) ) )
                    return Double.MinValue;
                return Formatters.FormatX.RadToUserAngle( (double)from );
            }
        }
        private class RadToUserAzimuth : IConverter
        {
            public object Convert( object from )
            {
                if ( !Notelib.NLFormat.IsAssignable( from.GetType(), typeof( double ) ) )
                    return Double.MinValue;
                return Formatters.FormatX.RadToUserAzimuth( (double)from );
            }
        }

        /// <summary>
        /// The enum's integer value is the index, so a type whose value is 2 returns the third
        /// converter registered, and a value at or beyond the list count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IConverter GetConverter( ConverterTypes type )
        {
            IConverter result = m_registered[ (int)type ];
            return result;
        }

        private static Converters _converters = null;
        #endregion
    }
}
