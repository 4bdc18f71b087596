using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Data;
using Brimeto.TELMELIX.Data.JobData;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// FXLAttribute
    /// This is the base class for all attribute types
    /// </summary>
    public abstract class FXLAttribute
    {
        /// <summary>
        /// This enum defines which type of attribute this is
        /// </summary>
        public enum AttributeType
        {
            Double,
            String,
            Integer,
            File,
            Photo,
            List,
            Date,
            Time,

            AttributeTypeCount
        };

        /// <summary>
        /// This enum defines the attributes keyin properties, whether
        /// the attrib is required, not permitted or just normal input behavior
        /// </summary>
        public enum KeyinProperties
        {
            Normal,
            Required,
            NotPermitted
        };

        /// <summary>
        /// A new attribute starts with normal keyin behaviour, no user value and a clear dirty bit.
        /// </summary>
        public FXLAttribute()
        {
            // initialize values
            m_eKeyinProperties = KeyinProperties.Normal;
            m_bUserSetValueAvailable = false;
            m_bValueChanged = false;
        }

        public abstract AttributeType Type();
        /// <summary>
        /// Equality covers type, name and keyin properties only. User values and dirty bits are
        /// ignored, so two attributes holding different entries still compare equal.
        /// </summary>
        public virtual bool Equals(FXLAttribute rhs){return (Type() == rhs.Type()) && 
                                                           (m_sName == rhs.m_sName) &&
                                                           (m_eKeyinProperties == rhs.m_eKeyinProperties);
                                                    }

        /// <summary>
        /// Return true if the user value of this attribute has been set; false otherwise. Note that having
        /// a value set doesn't mean the value is not empty. The paradigm is not to include attributes with
        /// an unset user value when that attribute is placed into the feature record - this way, if the 
        /// attribute default changes the record will be affected.
        /// </summary>
        public bool IsUserValueAvailable(){return m_bUserSetValueAvailable;}

        /// <summary>
        /// Delete the user value of this attribute. After doing this, IsUserValueAvailable() should
        /// return false.
        /// </summary>
        public virtual void DeleteUserValue() { m_bUserSetValueAvailable = false; }

        /// <summary>
        /// Is the user value of the attribute empty?
        /// </summary>
        /// <returns>True if the user value has not been set; false otherwise.</returns>
        public virtual bool IsUserValueEmpty(){return m_bUserSetValueAvailable == false;}
        
        /// <summary>
        /// Name of this attribute
        /// </summary>
        public string m_sName = "";
        
        /// <summary>
        /// Keyin properties 
        /// </summary>
        public KeyinProperties m_eKeyinProperties;

        /// <summary>
        /// User dirty bit, ie user has pressed enter causing default to change 
        /// </summary>
        public bool m_bValueChanged;

        /// <summary>
        /// Used to specify whether the user's value is reliable; ie should it be saved back into
        /// the feature record.
        /// </summary>
        protected bool m_bUserSetValueAvailable;
    }

    /// <summary>
    /// FXLStringAttribtute 
    /// This is the class for all attributes of type char
    /// </summary>
    public class FXLStringAttribute : FXLAttribute 
    {
        /// <summary>
        /// Max length of string
        /// </summary>
        public int m_nMaxLength;

        /// <summary>
        /// Default
        /// </summary>
        public string m_sDefault;

        public override AttributeType Type(){return FXLAttribute.AttributeType.String;}
        /// <summary>
        /// The cast assumes base.Equals already matched Type(). A non-string rhs fails that check
        /// first, and &amp;&amp; short-circuits before the cast runs.
        /// </summary>
        public override bool Equals(FXLAttribute rhs){return (base.Equals(rhs) && 
                                                             (((FXLStringAttribute)rhs).m_nMaxLength == m_nMaxLength) &&
                                                             (((FXLStringAttribute)rhs).m_sDefault == m_sDefault));
                                                    }

        /// <summary>
        /// Retrieve the user's value.
        /// </summary>
        public virtual string GetUserValue(){return m_sUserValue;}
        
        /// <summary>
        /// Set the user's value of this string to strRepeat and mark the user value as available.
        /// The value and its dirty bit are left unchanged if strRepeat == m_sUserValue.
        /// </summary>
        public virtual void SetUserValue(string strRepeat)
        {
            // Setting the same value again still marks the value as available, but leaves
            // m_bValueChanged untouched. Re-entering unchanged text therefore does not count as a
            // user change.
            if (m_sUserValue == strRepeat)
            {
                m_bUserSetValueAvailable = true;
                return;
            }

            // The dirty bit is only ever set here, never cleared. Resetting it is up to the
            // caller.
            m_sUserValue = strRepeat;
            m_bValueChanged = true;
            m_bUserSetValueAvailable = true;
        }

        public override void DeleteUserValue()
        {
            // The value is reset to empty rather than null so that IsUserValueEmpty can read
            // Length after a delete.
            m_sUserValue = System.String.Empty;
            base.DeleteUserValue ();
        }

        public override bool IsUserValueEmpty()
        {
            // An unset value is always empty. A set but zero-length value counts as empty only
            // when input is Required. m_sUserValue must not be null when the value is available,
            // or Length throws.
            return base.IsUserValueEmpty() || 
               (m_sUserValue.Length == 0 && m_eKeyinProperties == KeyinProperties.Required);
        }

        /// <summary>
        /// Return true if this string has a limit; false otherwise.
        /// </summary>
        public virtual bool HasLimit(){return (m_nMaxLength >= 0);}

        /// <summary>
        /// User Value 
        /// </summary>
        protected string m_sUserValue;
    }
}
