/*
 * Builds and holds a per-feature-code list of FXL attribute definitions, either copied from an
 * FxlCode or appended one at a time after construction from a name and feature type. The FxlCode
 * constructor calls the protected CopyAttributes overload, which creates a new typed attribute for
 * each source definition and copies its limits, defaults and key-in properties. Callers then read
 * the list through the index or case-insensitive name lookups and the two count methods. The
 * public CopyAttributes overload later moves user-entered values from another instance into this
 * one, pairing attributes by position. That pairing only lines up when both lists were built in
 * the same order from the same FxlCode.
 */
#region System Using Directives

using System;
using System.Linq;
using System.Collections.Generic;
#endregion

//<summary>
//This class contains all the attributes associated with the individual feature code in FXL file.
//</summary>
namespace Brimeto.TELMELIX.Framework.Data
{
    #region FeatureCodeAttribute Class

    /// <summary>
    /// Each instance owns its own attribute objects, so changing limits or values here does not go
    /// through the attribute objects this class creates from the FxlCode it was given.
    /// </summary>
    public class FxlCodeAttribute
    {
        #region Data Members

        /// <summary>
        /// False only when the FxlCode constructor receives null; the name-and-type constructor
        /// always sets it true, even though its list starts empty.
        /// </summary>
        protected bool m_bIsInitialized;
        protected FXLFILE_FEATURE m_eFeatureType;
        protected string m_sFeatureCodeName;
        /// <summary>
        /// Stays null when built from a name and type. The public CopyAttributes compares this
        /// reference with the other instance's, so two instances that both hold null count as
        /// matching.
        /// </summary>
        protected FxlCode m_FxlCode;

        /// <summary>
        /// Order matters: the public CopyAttributes pairs this list's entries with another
        /// instance's entries by index, not by name.
        /// </summary>
        private List<FXLAttribute> m_FeatureAttributes = new List<FXLAttribute>();
        #endregion

        #region ctor and initialize functions
        //<summary>
        //Parametrized constructor
        //</summary>
        public FxlCodeAttribute(FxlCode FeatureCode)
        {
            // With a null argument every field keeps its default: IsDataValid returns false,
            // GetCodeName returns null, GetFxlCode returns null and the attribute list stays
            // empty.
            if (FeatureCode != null)
            {
                m_FxlCode = FeatureCode;
                m_sFeatureCodeName = FeatureCode.GetCodeName();
                m_eFeatureType = FeatureCode.GetFeatureCodeType();
                // The protected overload returns true whenever its argument is non-null, and it is
                // only reached here with a non-null code, so an instance built this way reports
                // valid.
                m_bIsInitialized = CopyAttributes(FeatureCode);
            }
        }

        //<summary>
        //Parametrized constructor
        //</summary>
        public FxlCodeAttribute(string sCode, FXLFILE_FEATURE eType)
        {
            // The list starts empty and no FxlCode is kept; attributes come only from later
            // AppendAttribute calls.
            m_bIsInitialized = true;
            m_sFeatureCodeName = sCode;
            m_eFeatureType = eType;
        }

        #endregion

        #region Utility Function
        //<summary>
        //Function to check if the data is valid.
        //</summary>
        public bool IsDataValid()
        {
            // Reports only how the instance was constructed, not whether any attributes are
            // present.
            return m_bIsInitialized;
        }

        //<summary>    
        //Function to get the feature type.
        //</summary>
        public FXLFILE_FEATURE GetFeatureCodeType()
        {
            return m_eFeatureType;
        }

        //<summary>
        //Function to get the feature code name.
        //</summary>
        public string GetCodeName()
        {
            return m_sFeatureCodeName;
        }

        //<summary>
        //Function to get the corresponding FXLCode
        //</summary>
        public FxlCode GetFxlCode()
        {
            return m_FxlCode;
        }
        #endregion

        #region Accessor Functions

        //<summary>
        //Function to fetch an FXL code attribute.
        //</summary>
        public bool GetAttribute(int attributeNumber, out FXLAttribute attribute)
        {
            bool result = false;

            FXLAttribute attr = null;

            // Only indexes from 0 through Count - 1 succeed. For example, with 3 attributes, index
            // 3 or -1 returns false with a null out value. The inner Count check cannot fail once
            // the index check has passed.
            if (attributeNumber >= 0)
            {
                if (attributeNumber < m_FeatureAttributes.Count)
                {
                    if (0 != m_FeatureAttributes.Count)
                    {
                        result = true;
                    }
                }
            }

            if (result == true)
            {
                // Returns the stored object itself, so callers that change it change this
                // instance's attribute.
                attr = m_FeatureAttributes[attributeNumber];
            }

            attribute = attr;

            return result;
        }

        //<summary>
        //Overloaded Function to fetch an FXL code attribute.
        //</summary>
        public bool GetAttribute(string sName, out FXLAttribute attribute)
        {
            string sAttrName = default(string);
            int attributeNo = 0;

            bool moreAttributes = false;
            bool foundAttr = false;

            FXLAttribute attr = null;

            moreAttributes = (m_FeatureAttributes.Count() == 0) ? false : true;
            // sName is only uppercased when there is something to search, so a null name with an
            // empty list returns false instead of throwing. A null name with a non-empty list
            // reaches ToUpper and throws.
            string sUpperCaseName = moreAttributes ? sName.ToUpper() : string.Empty;

            // A linear scan that stops at the first match. Example: with attributes "Depth" and
            // "Width", the name "width" becomes "WIDTH"; index 0 gives "DEPTH" and no match, index
            // 1 matches, and the method returns true with that object.
            while (moreAttributes && !foundAttr)
            {
                sAttrName = "";
                if (attributeNo < m_FeatureAttributes.Count())
                    sAttrName = (m_FeatureAttributes[attributeNo].m_sName).ToUpper();

                // Both sides use the culture-sensitive ToUpper, so the match ignores case under
                // the current culture's casing rules.
                if (sUpperCaseName == sAttrName)
                {
                    foundAttr = true;
                    attr = m_FeatureAttributes[attributeNo];

                }
                else
                {
                    attributeNo++;
                    // The loop ends after the last index without a match, so the method returns
                    // false with a null out value.
                    moreAttributes = attributeNo < m_FeatureAttributes.Count();

                }
            }

            attribute = attr;

            return foundAttr;
        }

        //<summary>
        //Function to add an attribute
        //</summary>
        public bool AppendAttribute(FXLAttribute attribute)
        {
            bool result = false;
            // The attribute is added without checks, so null entries and duplicate names are
            // accepted. The name lookup returns only the first of any duplicates, and a null entry
            // ends the index walk of a later CopyAttributes from this instance.
            m_FeatureAttributes.Add(attribute);
            result = true;
            return result;
        }

        //<summary>
        //Function to fetch the attribute count.  
        //</summary>
        public int GetAttributeCount()
        {
            // Counts every entry, File attributes included; compare with
            // GetSupportedAttributeCount.
            return m_FeatureAttributes.Count();
        }

        public int GetSupportedAttributeCount()
        {
            int count = 0;

            // Skips File-type attributes. For example, Double, File and String entries give a
            // count of 2 here while GetAttributeCount returns 3.
            foreach (FXLAttribute attribute in m_FeatureAttributes)
            {
                if (FXLAttribute.AttributeType.File == attribute.Type())
                {
                    continue;
                }
                count++;
            }
            return count;
        }
        #endregion

        #region Protected Functions

        //<summary>
        //Code for copying an FXL code
        //</summary>
        protected bool CopyAttributes(FxlCode FeatureCode)
        {
            FXLAttribute attribute = default(FXLAttribute);

            int attributeNumber = 0;

            FXLDoubleAttribute pDouble = default(FXLDoubleAttribute);
            FXLIntegerAttribute pInteger = default(FXLIntegerAttribute);
            FXLStringAttribute pString = default(FXLStringAttribute);
            FXLListAttribute pList = default(FXLListAttribute);
            FXLFileAttribute pFile = default(FXLFileAttribute);
            FXLPhotoAttribute pPhoto = default(FXLPhotoAttribute);
            FXLDateAttribute pDate = default(FXLDateAttribute);
            FXLTimeAttribute pTime = default(FXLTimeAttribute);

            // A null code makes the method return false without touching the list. Any non-null
            // code leads to a true result at the end, whatever was copied.
            bool result = FeatureCode != null;
            bool moreToDo = true;

            if (result == true)
            {

                // The first pass always asks for index 0, even when the source reports no
                // attributes.
                while (moreToDo)
                {
                    attribute = null;

                    // Each fetch refills the out value, so a failed fetch leaves attribute null
                    // and no entry is added for that index.
                    result = FeatureCode.GetAttribute(attributeNumber, out attribute);

                    if (!result || attribute == null)
                    {
                        moreToDo = false;
                    }
                    else
                    {
                        // Each branch creates a new attribute of the matching concrete type and
                        // copies its definition fields: limits, defaults, precision, formats,
                        // auto-generate flags, name and key-in properties. User-entered values are
                        // not copied here; the public CopyAttributes carries those across.
                        switch (attribute.Type())
                        {

                            case FXLAttribute.AttributeType.Double:
                                {
                                    pDouble = new FXLDoubleAttribute();
                                    pDouble.m_dMaxValue = (attribute as FXLDoubleAttribute).m_dMaxValue;
                                    pDouble.m_dMinValue = (attribute as FXLDoubleAttribute).m_dMinValue;
                                    pDouble.m_dDefaultValue = (attribute as FXLDoubleAttribute).m_dDefaultValue;
                                    pDouble.m_nDefaultPrecision = (attribute as FXLDoubleAttribute).m_nDefaultPrecision;
                                    pDouble.m_nPrecision = (attribute as FXLDoubleAttribute).m_nPrecision;
                                    pDouble.m_sName = attribute.m_sName;
                                    pDouble.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pDouble);
                                    break;
                                }
                            case FXLAttribute.AttributeType.Integer:
                                {
                                    pInteger = new FXLIntegerAttribute();
                                    pInteger.m_nMinValue = (attribute as FXLIntegerAttribute).m_nMinValue;
                                    pInteger.m_nMaxValue = (attribute as FXLIntegerAttribute).m_nMaxValue;
                                    pInteger.m_nDefaultValue = (attribute as FXLIntegerAttribute).m_nDefaultValue;
                                    pInteger.m_sName = attribute.m_sName;
                                    pInteger.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pInteger);
                                    break;
                                }
                            case FXLAttribute.AttributeType.String:
                                {
                                    pString = new FXLStringAttribute();
                                    pString.m_nMaxLength = (attribute as FXLStringAttribute).m_nMaxLength;
                                    pString.m_sDefault = (attribute as FXLStringAttribute).m_sDefault;
                                    pString.m_sName = attribute.m_sName;
                                    pString.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pString);
                                    break;
                                }
                            case FXLAttribute.AttributeType.List:
                                {
                                    pList = new FXLListAttribute();
                                    pList.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    pList.m_sName = attribute.m_sName;
                                    // result is reused here only to decide whether to walk the
                                    // source items; it is overwritten before the method returns.
                                    // Each source item is added in order to the new attribute's
                                    // m_items.
                                    result = (Enumerable.Count((attribute as FXLListAttribute).m_items)) <= 0;
                                    if (!result)
                                    {
                                        for (int i = 0; i < (Enumerable.Count((attribute as FXLListAttribute).m_items)); i++)
                                        {
                                            pList.m_items.Add((attribute as FXLListAttribute).m_items[i]);
                                        }
                                    }
                                    // Unlike the other branches, the list branch also carries over
                                    // whether a default exists and which item index is the
                                    // default.
                                    pList.m_sDefault = (attribute as FXLListAttribute).m_sDefault;
                                    pList.m_bHasDefault = (attribute as FXLListAttribute).m_bHasDefault;
                                    pList.m_nDefaultItem = (attribute as FXLListAttribute).m_nDefaultItem;

                                    m_FeatureAttributes.Add(pList);
                                    break;
                                }
                            case FXLAttribute.AttributeType.File:
                                {
                                    pFile = new FXLFileAttribute();
                                    pFile.m_nMaxLength = (attribute as FXLFileAttribute).m_nMaxLength;
                                    pFile.m_sDefault = (attribute as FXLFileAttribute).m_sDefault;
                                    pFile.m_sName = attribute.m_sName;
                                    pFile.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pFile);
                                    break;
                                }
                            case FXLAttribute.AttributeType.Photo:
                                {
                                    pPhoto = new FXLPhotoAttribute();
                                    pPhoto.m_nMaxLength = (attribute as FXLPhotoAttribute).m_nMaxLength;
                                    pPhoto.m_sDefault = (attribute as FXLPhotoAttribute).m_sDefault;
                                    pPhoto.m_sName = attribute.m_sName;
                                    pPhoto.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pPhoto);
                                    break;
                                }
                            case FXLAttribute.AttributeType.Date:
                                {
                                    pDate = new FXLDateAttribute();
                                    pDate.m_eDateFormat = (attribute as FXLDateAttribute).m_eDateFormat;
                                    pDate.m_bAutoGenerate = (attribute as FXLDateAttribute).m_bAutoGenerate;
                                    pDate.m_sName = attribute.m_sName;
                                    pDate.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pDate);
                                    break;
                                }
                            case FXLAttribute.AttributeType.Time:
                                {
                                    pTime = new FXLTimeAttribute();
                                    pTime.m_eTimeFormat = (attribute as FXLTimeAttribute).m_eTimeFormat;
                                    pTime.m_bAutoGenerate = (attribute as FXLTimeAttribute).m_bAutoGenerate;
                                    pTime.m_sName = attribute.m_sName;
                                    pTime.m_eKeyinProperties = attribute.m_eKeyinProperties;
                                    m_FeatureAttributes.Add(pTime);
                                    break;
                                }
                            // Source attributes of any other type add nothing, so each later
                            // attribute lands one index lower here than in the source. That shift
                            // changes the positional pairing used by the public CopyAttributes.
                            default:
                                break;
                        }
                    }
                    attributeNumber++;
                    // moreToDo is set again here after the fetch check above, so the loop ends
                    // only when the index reaches the source's GetAttributeCount. A failed or null
                    // fetch just skips that index.
                    moreToDo = attributeNumber < FeatureCode.GetAttributeCount();
                }
                result = true;
            }
            return result;
        }

        //<summary>
        //Code for copying FXL attributes
        //</summary>
        public bool CopyAttributes(FxlCodeAttribute FeatureAttribute)
        {
            FXLAttribute attribute = default(FXLAttribute);
            FXLAttribute target = default(FXLAttribute);
            FXLAttribute.AttributeType attType;

            int attributeNumber = 0;

            FXLDoubleAttribute pDouble;
            FXLIntegerAttribute pInteger;
            FXLStringAttribute pString;
            FXLListAttribute pList;
            FXLFileAttribute pFile;
            FXLPhotoAttribute pPhoto;
            FXLDateAttribute pDate;
            FXLTimeAttribute pTime;

            // A null source gives false at once and leaves every attribute untouched.
            bool result = FeatureAttribute != null;
            bool moreToDo = true;
            bool areAlike = result;
            bool bIsDiffFeatureAttr;

            if (result == true)
            {
                // Value copying is only allowed between instances tied to the same FxlCode,
                // compared with !=. This is what makes the index-by-index pairing below
                // meaningful.
                bIsDiffFeatureAttr = ((FeatureAttribute.GetFxlCode()) != GetFxlCode());
                result = bIsDiffFeatureAttr;
                // areAlike is still true at this point, so this branch is taken exactly when the
                // two FxlCode references differ, and the method then returns false.
                if (result || !(areAlike))
                {
                    areAlike = false;
                }
                else
                {
                    while (moreToDo)
                    {
                        attribute = null;

                        // The walk is driven by the source's attributes. Extra attributes at the
                        // end of this instance's list are left unchanged.
                        result = FeatureAttribute.GetAttribute(attributeNumber, out attribute);

                        if (!result || attribute == null)
                        {
                            moreToDo = false;
                        }
                        else
                        {
                            target = null;
                            result = GetAttribute(attributeNumber, out target);
                            if (!result)
                            {
                                // The early returns below leave in place any values already copied
                                // for lower indexes. For example, if the source has 3 attributes
                                // and this instance has 2, indexes 0 and 1 are updated, then index
                                // 2 fails here and the method returns false.
                                return false;
                            }
                            else
                            {
                                attType = target.Type();
                                // A type mismatch at the same position stops the copy, so the
                                // casts in the branches below always match the real attribute
                                // type.
                                if (attType != attribute.Type())
                                {
                                    return false;
                                }
                                else
                                {
                                    // The name must match exactly, case included. This check is
                                    // stricter than the case-insensitive name lookup.
                                    if (target.m_sName != (attribute.m_sName))
                                    {
                                        return false;
                                    }
                                    else
                                    {

                                        if (attribute.Type() == FXLAttribute.AttributeType.Double)
                                        {
                                            pDouble = target as FXLDoubleAttribute;
                                            // A value is copied only when the source has one, so
                                            // the target's existing value survives when the source
                                            // has nothing to give.
                                            if ((attribute as FXLDoubleAttribute).IsUserValueAvailable())
                                            {
                                                pDouble.SetUserValue((attribute as FXLDoubleAttribute).GetUserValue());
                                                // Precision travels with the double value so the
                                                // copied number keeps the source's precision. The
                                                // minimum, maximum and default precision are not
                                                // changed.
                                                pDouble.m_nPrecision = (attribute as FXLDoubleAttribute).m_nPrecision;
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.Integer)
                                        {
                                            pInteger = target as FXLIntegerAttribute;
                                            if ((attribute as FXLIntegerAttribute).IsUserValueAvailable())
                                            {
                                                pInteger.SetUserValue((attribute as FXLIntegerAttribute).GetUserValue());
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.String)
                                        {
                                            pString = target as FXLStringAttribute;
                                            if ((attribute as FXLStringAttribute).IsUserValueAvailable())
                                            {
                                                pString.SetUserValue((attribute as FXLStringAttribute).GetUserValue());
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.List)
                                        {
                                            pList = target as FXLListAttribute;
                                            if ((attribute as FXLListAttribute).IsUserValueAvailable())
                                            {
                                                pList.SetUserValue((attribute as FXLListAttribute).GetUserValue());
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.File)
                                        {
                                            pFile = target as FXLFileAttribute;
                                            if ((attribute as FXLFileAttribute).IsUserValueAvailable())
                                            {
                                                pFile.SetUserValue((attribute as FXLFileAttribute).GetUserValue());
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.Photo)
                                        {
                                            pPhoto = target as FXLPhotoAttribute;
                                            if ((attribute as FXLPhotoAttribute).IsUserValueAvailable())
                                            {
                                                pPhoto.SetUserValue((attribute as FXLPhotoAttribute).GetUserValue());
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.Date)
                                        {
                                            pDate = target as FXLDateAttribute;
                                            if (!pDate.m_bAutoGenerate)
                                            {
                                                if ((attribute as FXLDateAttribute).IsUserValueAvailable())
                                                {
                                                    pDate.SetUserValue((attribute as FXLDateAttribute).GetUserValue());
                                                }
                                            }
                                        }
                                        if (attribute.Type() == FXLAttribute.AttributeType.Time)
                                        {
                                            pTime = target as FXLTimeAttribute;
                                            if (!pTime.m_bAutoGenerate)
                                            {
                                                if ((attribute as FXLTimeAttribute).IsUserValueAvailable())
                                                {
                                                    pTime.SetUserValue((attribute as FXLTimeAttribute).GetUserValue());
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        attributeNumber++;
                        // As in the protected overload, moreToDo is set again after each step, so
                        // the loop runs until the index reaches the source's GetAttributeCount.
                        moreToDo = attributeNumber < FeatureAttribute.GetAttributeCount();
                    }
                    // Getting here means every source attribute that could be fetched matched the
                    // target by position, type and name, and any available values were copied.
                    areAlike = true;

                }
            }
            return areAlike;
        }


        #endregion
    }
    #endregion
}
