/*
 * Keeps one validator per DoubleValidateTypes member, and each one checks whether the text of an
 * object parses as a number or as a station value through Formatters.FormatX. The constructor
 * walks the enum until DVT_LAST and stores each validator in a dictionary keyed by the member's
 * integer value, which GetDoubleValidator reads. Each validator records in HasError whether its
 * latest Validate call failed. Callers sharing the container from Instance therefore see the
 * result of whichever call came last.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public class Validators : IValidatorContainer
    {
        #region Public
        public static Validators Instance
        {
            get
            {
                if ( _validators == null )
                    _validators = new Validators();
                return _validators;
            }
        }

        /// <summary>
        /// This is a dictionary lookup, so a type that was not registered in the constructor throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public IDataValidation GetDoubleValidator( DoubleValidateTypes validatorType )
        {
            return m_doubleValidators[ (int)validatorType ];
        }

        public Validators()
        {
            Enum[] types = EnumArrayConverter.EnumToArray( DoubleValidateTypes.DVT_SIMPLE );
            for ( int i = 0; i < types.Length; i++ )
            {
                DoubleValidateTypes valType = (DoubleValidateTypes)( types[ i ] );
                // Stops at DVT_LAST, so that member and any member after it in the returned array
                // get no entry.
                if ( valType == DoubleValidateTypes.DVT_LAST )
                    break;

                // Add throws on a duplicate key, so two members that share an integer value would
                // stop construction.
                m_doubleValidators.Add( (int)valType, CreateDoubleValidators( valType ) );
            }
        }

        #endregion


        #region Private
        Dictionary<int, IDataValidation> m_doubleValidators = new Dictionary<int, IDataValidation>();

        /// <summary>
        /// A member without a case stores null under its key.
        /// </summary>
        private IDataValidation CreateDoubleValidators( DoubleValidateTypes type )
        {
            switch ( type )
            {
                case DoubleValidateTypes.DVT_SIMPLE:
                    return new SimpleDoubleValidator();
                case DoubleValidateTypes.DVT_STATION:
                    return new StationValidator();
                default:
                    return null;
            }
        }

        private static Validators _validators = null;

        /// <summary>
        /// Holds the state the validators share: subclasses write the error flag, and the error
        /// string starts empty and changes only through its setter.
        /// </summary>
        private abstract class Base : IDataValidation
        {
            public abstract bool Validate( object data );

            public Notelib.NLSmartString ErrorString
            {
                get
                {
                    return m_errString;
                }
                set
                {
                    m_errString = value;
                }
            }

            public bool HasError
            {
                get
                {
                    return m_hasError;
                }
            }

            /// <summary>
            /// Does nothing by default, and only a validator that needs a unit format overrides it.
            /// </summary>
            public virtual object Units { set { } }
            protected bool m_hasError = false;
            protected Notelib.NLSmartString m_errString = Notelib.NLSmartString.Empty;

        }
        private class SimpleDoubleValidator : Base
        {
            public override bool Validate( object data )
            {
                double result = double.MinValue;
                // The parsed number is thrown away, and only whether data.ToString() parsed is
                // kept.
                bool retval = Formatters.FormatX.TextToDouble( data.ToString(), out result );
                m_hasError = !retval;
                return retval;
            }
        }
        private class StationValidator : Base
        {
            /// <summary>
            /// The value has to be a StationFormats, otherwise the cast throws
            /// InvalidCastException.
            /// </summary>
            public override object Units { set { m_units = (Notelib.Units.StationFormats)value; } }

            public override bool Validate( object data )
            {
                double result = double.MinValue;
                // Uses the units set most recently, and before any assignment m_units holds the
                // enum's default value.
                bool retval = Formatters.FormatX.ParsePlainStation( data.ToString(), m_units, out result );
                m_hasError = !retval;
                return retval;
            }


            Notelib.Units.StationFormats m_units;
        }
        #endregion
    }
}
