/*
 * Turns any enum value into an array that holds every member of that enum type, read through
 * reflection from its public static fields. Converters and Validators iterate this array to
 * register one entry per member.
 */
using System;
using System.Reflection;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public class EnumArrayConverter
    {
        public static Enum[] EnumToArray( Enum enumeration )
        {
            Type enumType = enumeration.GetType();
            //Get all the fields (values) of the enum
            FieldInfo[] staticFields = enumType.GetFields(
                BindingFlags.Public | BindingFlags.Static );

            Enum[] result = new Enum[ staticFields.Length ];
            for ( int i = 0; i < staticFields.Length; i++ )
            {
                // Enum members are static fields, so the object passed to GetValue is ignored, and
                // each value comes back boxed as its enum type.
                result[ i ] = (Enum)staticFields[ i ].GetValue( enumeration );
            }

            return result;
        }

    }
}
