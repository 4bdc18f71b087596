/*
 * Holds one feature code: its code name, feature type, a property record, an ordered list of typed
 * attributes, an ordered list of symbols, and the XmlNode it came from. Callers fill it through
 * AppendAttribute, SetProperty or the public fields. They read it through index-based and
 * name-based getters, and reset entered values with ClearEditedAttributeValues. CopyData rebuilds
 * this code from another one, creating new attribute objects of matching type. Equals compares two
 * codes field by field, strings case-insensitively and attributes and symbols by position, and
 * CopyData calls it first to skip work when the codes already match.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// All state is in public fields, so code outside these methods can change the lists and
    /// properties directly, and several getters hand out those same references.
    /// </summary>
    public class FxlCode
    {
        /// <summary>
        /// The control code type always starts as unknown. Attributes, symbols and properties start
        /// from the field initializers: two empty lists and a fresh FxlCodeProperty.
        /// </summary>
        public FxlCode(string sCode, FXLFILE_FEATURE eType) 
        {
            m_sFeatureCodeName = sCode;
            m_eControlCodeType = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_UNKNOWN;
            m_eFeatureType = eType;
        }

        public void EmptyAttributes()
        {
            m_Attributes.Clear();
        }

        public bool AppendAttribute(FXLAttribute attribute)
        {
            bool bRet = false;

            // Stores the caller's object itself, so later changes to it show up here. Duplicates
            // and null are not rejected, and the result is always true.
            m_Attributes.Add(attribute);
            bRet = true;

            return bRet;
        }

        public bool GetAttribute(int attributeNumber, out FXLAttribute attribute)
        {
            bool bRet = false;
            attribute = null;

            // Any out-of-range index, including every index on an empty list, leaves attribute
            // null and returns false.
            if (attributeNumber >= 0 && attributeNumber < m_Attributes.Count)
            {
                if (m_Attributes.Count <= 0)
                {
                    bRet = false;
                }
                else
                {
                    // Hands back the stored object, not a copy, so edits through it change this
                    // code.
                    attribute = m_Attributes[attributeNumber];
                    bRet = true;
                }
            }

            return bRet;
        }

        public bool GetAttribute(string sName, out FXLAttribute attribute)
        {
            bool bRet = false;
			FXLAttribute attributeNull = null;
            attribute = attributeNull;

            if (m_Attributes.Count != 0)
            {
                // Names match case-insensitively because both sides are upper-cased, and the first
                // match in list order wins. A null sName only throws once the list has items; an
                // empty list returns false for any name.
                string sNameUpper = sName.ToUpper();

                for (int i = 0; i < m_Attributes.Count; i++)
                {
                    string sAttribNameUpper = m_Attributes[i].m_sName.ToUpper();

                    if (sNameUpper == sAttribNameUpper)
                    {
                        attribute = m_Attributes[i];
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

         /// <summary>
         /// Clears the values the user has entered for the atrributes.
         /// </summary>
        public void ClearEditedAttributeValues()
        {
            for (int i = 0; i < m_Attributes.Count; i++)
            {
                FXLAttribute theAtt = m_Attributes[i];
                // Only the entered value is dropped; the attribute stays in the list with its
                // definition, defaults and limits.
                theAtt.DeleteUserValue();
            }
        }

        /// <summary>
        /// Counts all attributes which are not of the file type.
        /// </summary>
        public int GetSupportedAttributeCount()
        {
            int nSupportedAttributeCount = 0;
            foreach (FXLAttribute a in m_Attributes)
            {
                // Example: attributes of type Double, File and String give 2 here, while
                // GetAttributeCount gives 3.
                if (a.Type() == FXLAttribute.AttributeType.File)
                    continue;
                nSupportedAttributeCount++;

            }
            return nSupportedAttributeCount;
        }

        public int GetAttributeCount()
        {
            int nRet = 0;
            // Counts every attribute, File ones included, unlike GetSupportedAttributeCount.
            nRet = m_Attributes.Count;

            return nRet;
        }

        public bool CopyData(FxlCode rhs)
        {
            bool bRet = false;

            // Equals is true for the same object, so copying a code onto itself exits here.
            // Without this exit, the Clear below would empty rhs's own list before it is read. It
            // also skips the rebuild when rhs already matches field by field.
            if (Equals(rhs))
            {
                bRet = true;
                return bRet;
            }

            m_sFeatureCodeName = rhs.m_sFeatureCodeName;
            // SetProperty keeps this reference, so the fields assigned to prop after that call
            // still land in m_Properties. rhs's property object is never shared.
            FxlCodeProperty prop = new FxlCodeProperty();
            prop.bIsBreakline = rhs.GetProperty().bIsBreakline;
            SetProperty(prop);

            prop.bReverseDirection = rhs.GetProperty().bReverseDirection;
            prop.sCategory = rhs.GetProperty().sCategory;
            prop.bIncludeInSurface = rhs.GetProperty().bIncludeInSurface;
            prop.sFieldLineStyle = rhs.GetProperty().sFieldLineStyle;
            prop.sLineStyleName = rhs.GetProperty().sLineStyleName;
            m_eFeatureType = rhs.m_eFeatureType;
            prop.dLineStyleScale = rhs.GetProperty().dLineStyleScale;
            prop.sLayer = rhs.GetProperty().sLayer;
            prop.dwColor = rhs.GetProperty().dwColor;
            bool bNotHaveAnyAttribute = rhs.m_Attributes.Count <= 0;
            // The attributes are rebuilt below as new objects, so later edits to this code's
            // attributes do not reach rhs's attribute objects.
            m_Attributes.Clear();
            prop.sName = rhs.GetProperty().sName;
            // The source node is shared by reference, and Equals then matches it by identity.
            m_FXLSource = rhs.m_FXLSource;

            for (int i = 0; i < rhs.m_Attributes.Count; i++)
            {
                // Each case casts rhs's attribute to the class that matches its Type(), so a
                // mismatch between the two would throw InvalidCastException. A type with no case
                // here is left out, and this code then ends up with fewer attributes than rhs.
                switch (rhs.m_Attributes[i].Type())
                {
                    case FXLAttribute.AttributeType.Double:
                        {
                            FXLDoubleAttribute attrib = new FXLDoubleAttribute();
                            attrib.m_nDefaultPrecision = ((FXLDoubleAttribute)rhs.m_Attributes[i]).m_nDefaultPrecision;
                            attrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                            attrib.m_dMinValue = ((FXLDoubleAttribute)rhs.m_Attributes[i]).m_dMinValue;
                            attrib.m_dMaxValue = ((FXLDoubleAttribute)rhs.m_Attributes[i]).m_dMaxValue;
                            // The user value is copied only when rhs has one. Otherwise the new
                            // attribute has no user value and keeps just its defaults and limits.
                            bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                            attrib.m_sName = rhs.m_Attributes[i].m_sName;
                            attrib.m_nPrecision = ((FXLDoubleAttribute)rhs.m_Attributes[i]).m_nPrecision;
                            attrib.m_dDefaultValue = ((FXLDoubleAttribute)rhs.m_Attributes[i]).m_dDefaultValue;
                            if (!bNotHaveAnyAttribute)
                                attrib.SetUserValue(((FXLDoubleAttribute)rhs.m_Attributes[i]).GetUserValue());
                            m_Attributes.Add(attrib);
                        }
                        break;

                    case FXLAttribute.AttributeType.Integer:
                        {
                            FXLIntegerAttribute attrib = new FXLIntegerAttribute();
                            attrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                            attrib.m_nDefaultValue =  ((FXLIntegerAttribute)rhs.m_Attributes[i]).m_nDefaultValue;
                            bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                            attrib.m_sName = rhs.m_Attributes[i].m_sName;
                            attrib.m_nMaxValue = ((FXLIntegerAttribute)rhs.m_Attributes[i]).m_nMaxValue;
                            if (!bNotHaveAnyAttribute)
                                attrib.SetUserValue(((FXLIntegerAttribute)rhs.m_Attributes[i]).GetUserValue());
                            attrib.m_nMinValue = ((FXLIntegerAttribute)rhs.m_Attributes[i]).m_nMinValue;
                            m_Attributes.Add(attrib);
                        }
                        break;

                    case FXLAttribute.AttributeType.String:
                        {
                            FXLStringAttribute attrib = new FXLStringAttribute();
                            attrib.m_sDefault = ((FXLStringAttribute)rhs.m_Attributes[i]).m_sDefault;
                            attrib.m_sName = rhs.m_Attributes[i].m_sName;
                            bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                            attrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                            attrib.m_nMaxLength = ((FXLStringAttribute)rhs.m_Attributes[i]).m_nMaxLength;
                            if (!bNotHaveAnyAttribute)
                                attrib.SetUserValue(((FXLStringAttribute)rhs.m_Attributes[i]).GetUserValue());
                            m_Attributes.Add(attrib);
                        }
                        break;

                    case FXLAttribute.AttributeType.List:
                        {
                            FXLListAttribute attrib = new FXLListAttribute();
                            attrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                            attrib.m_nDefaultItem = ((FXLListAttribute)rhs.m_Attributes[i]).m_nDefaultItem;
                            // For lists the flag first records whether rhs has items to copy. It
                            // is then reset below to record whether rhs has a user value.
                            bNotHaveAnyAttribute = ((FXLListAttribute)rhs.m_Attributes[i]).m_items.Count <= 0;
                            attrib.m_sName = rhs.m_Attributes[i].m_sName;
                            attrib.m_bHasDefault = ((FXLListAttribute)rhs.m_Attributes[i]).m_bHasDefault;
                            attrib.m_sDefault = ((FXLListAttribute)rhs.m_Attributes[i]).m_sDefault;
                            if (!bNotHaveAnyAttribute)
                            {
                                for (int attributeindex = 0; attributeindex < ((FXLListAttribute)rhs.m_Attributes[i]).m_items.Count; attributeindex++)
                                {
                                    attrib.m_items.Add(((FXLListAttribute)rhs.m_Attributes[i]).m_items[attributeindex]);
                                }
                            }
                            bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                            if (!bNotHaveAnyAttribute)
                                attrib.SetUserValue(((FXLListAttribute)rhs.m_Attributes[i]).GetUserValue());
                            m_Attributes.Add(attrib);
                        }
                        break;

                    case FXLAttribute.AttributeType.File:
                        // File and photo attributes carry a default string and a maximum length,
                        // copied before the user value.
                        FXLFileAttribute FileAttrib = new FXLFileAttribute();
                        FileAttrib.m_sName = rhs.m_Attributes[i].m_sName;
                        FileAttrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                        FileAttrib.m_sDefault = ((FXLFileAttribute)rhs.m_Attributes[i]).m_sDefault;
                        FileAttrib.m_nMaxLength = ((FXLFileAttribute)rhs.m_Attributes[i]).m_nMaxLength;
                        bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                        if (!bNotHaveAnyAttribute)
                            FileAttrib.SetUserValue(((FXLFileAttribute)rhs.m_Attributes[i]).GetUserValue());
                        m_Attributes.Add(FileAttrib);
                        break;

                    case FXLAttribute.AttributeType.Photo:
                        FXLPhotoAttribute PhotoAttrib = new FXLPhotoAttribute();
                        PhotoAttrib.m_sName = rhs.m_Attributes[i].m_sName;
                        PhotoAttrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                        PhotoAttrib.m_sDefault = ((FXLPhotoAttribute)rhs.m_Attributes[i]).m_sDefault;
                        PhotoAttrib.m_nMaxLength = ((FXLPhotoAttribute)rhs.m_Attributes[i]).m_nMaxLength;
                        bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                        if (!bNotHaveAnyAttribute)
                            PhotoAttrib.SetUserValue(((FXLPhotoAttribute)rhs.m_Attributes[i]).GetUserValue());
                        m_Attributes.Add(PhotoAttrib);
                        break;

                    // Date and time attributes carry a format and an auto-generate flag rather
                    // than defaults or limits.
                    case FXLAttribute.AttributeType.Date:
                        FXLDateAttribute DateAttrib = new FXLDateAttribute();
                        DateAttrib.m_sName = rhs.m_Attributes[i].m_sName;
                        DateAttrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                        DateAttrib.m_eDateFormat = ((FXLDateAttribute)rhs.m_Attributes[i]).m_eDateFormat;
                        DateAttrib.m_bAutoGenerate = ((FXLDateAttribute)rhs.m_Attributes[i]).m_bAutoGenerate;
                        bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                        if (!bNotHaveAnyAttribute)
                            DateAttrib.SetUserValue(((FXLDateAttribute)rhs.m_Attributes[i]).GetUserValue());
                        m_Attributes.Add(DateAttrib);
                        break;

                    case FXLAttribute.AttributeType.Time:
                        FXLTimeAttribute TimeAttrib = new FXLTimeAttribute();
                        TimeAttrib.m_sName = rhs.m_Attributes[i].m_sName;
                        TimeAttrib.m_eKeyinProperties = rhs.m_Attributes[i].m_eKeyinProperties;
                        TimeAttrib.m_eTimeFormat = ((FXLTimeAttribute)rhs.m_Attributes[i]).m_eTimeFormat;
                        TimeAttrib.m_bAutoGenerate = ((FXLTimeAttribute)rhs.m_Attributes[i]).m_bAutoGenerate;
                        bNotHaveAnyAttribute = rhs.m_Attributes[i].IsUserValueEmpty();
                        if (!bNotHaveAnyAttribute)
                            TimeAttrib.SetUserValue(((FXLTimeAttribute)rhs.m_Attributes[i]).GetUserValue());
                        m_Attributes.Add(TimeAttrib);
                        break;
                }

            }
            // Capacity is set to rhs's count so the list is sized once. Symbols are appended in
            // rhs's order, which matters because Equals compares them by position.
            m_Symbols.Clear();
            m_Symbols.Capacity = rhs.m_Symbols.Count;
            for (int i = 0; i < rhs.m_Symbols.Count; i++)
            {
                m_Symbols.Add(rhs.m_Symbols[i]);
            }
            // The result is true on every path that returns. m_eControlCodeType is not copied.
            bRet = true;

            return bRet;
        }

        public bool Equals(FxlCode rhs)
        {
            bool bRet = false;
            // No operator is defined for FxlCode, so != compares references, and a code is equal
            // to itself without any field being checked. A null rhs passes this test and then
            // throws in GetCodeName.
            if (this != rhs)
            {
                // Code names compare case-insensitively: for example, ab and AB match.
                if (GetCodeName().ToUpper() != rhs.GetCodeName().ToUpper())
                {
                    return bRet;
                }
                bool bIsSame = false;
                // m_FXLSource must be the very same node, or both must be null. Two codes read
                // from identical but distinct nodes are unequal.
                bIsSame = GetFeatureCodeType() == rhs.GetFeatureCodeType() && m_FXLSource == rhs.m_FXLSource;
                if (!bIsSame)
                    return false;

                // Strings compare case-insensitively and doubles exactly. A null string in either
                // property record throws when it is upper-cased.
                bIsSame = m_Properties.bIncludeInSurface == rhs.m_Properties.bIncludeInSurface 
                       && m_Properties.bIsBreakline == rhs.m_Properties.bIsBreakline
                       && m_Properties.bReverseDirection == rhs.m_Properties.bReverseDirection
                       && m_Properties.dLineStyleScale == rhs.m_Properties.dLineStyleScale
                       && m_Properties.dwColor == rhs.m_Properties.dwColor
                       && m_Properties.sName.ToUpper() == rhs.m_Properties.sName.ToUpper()
                       && m_Properties.sCategory.ToUpper() == rhs.m_Properties.sCategory.ToUpper()
                       && m_Properties.sFieldLineStyle.ToUpper() == rhs.m_Properties.sFieldLineStyle.ToUpper()
                       && m_Properties.sLayer.ToUpper() == rhs.m_Properties.sLayer.ToUpper()
                       && m_Properties.sLineStyleName.ToUpper() == rhs.m_Properties.sLineStyleName.ToUpper();
                if (!bIsSame)
                    return false;

                // Attributes compare by position, so the same attributes in another order make the
                // codes unequal. How each pair is judged is up to FXLAttribute.Equals.
                bIsSame = m_Attributes.Count == rhs.m_Attributes.Count;
                if (!bIsSame)
                    return false;

                for (int i = 0; i < m_Attributes.Count; i++)
                {
                    bIsSame = m_Attributes[i].Equals(rhs.m_Attributes[i]);
                    if (!bIsSame)
                        return false;
                }

                bIsSame = m_Symbols.Count == rhs.m_Symbols.Count;
                if (!bIsSame)
                    return false;

                for (int i = 0; i < m_Symbols.Count; i++)
                {
                    // Every symbol field takes part: flags and numbers exactly, and names,
                    // description, dimensioning and parameter names case-insensitively.
                    bIsSame = m_Symbols[i].bDimensionOneValueFixed == rhs.m_Symbols[i].bDimensionOneValueFixed
                             && m_Symbols[i].dDimensionTwoValue == rhs.m_Symbols[i].dDimensionTwoValue
                             && m_Symbols[i].bRotationValueFixed == rhs.m_Symbols[i].bRotationValueFixed
                             && m_Symbols[i].dwColor == rhs.m_Symbols[i].dwColor
                             && m_Symbols[i].bDimensionThreeValueFixed == rhs.m_Symbols[i].bDimensionThreeValueFixed
                             && m_Symbols[i].dScaleValue == rhs.m_Symbols[i].dScaleValue
                             && m_Symbols[i].bDimensionTwoValueFixed == rhs.m_Symbols[i].bDimensionTwoValueFixed
                             && m_Symbols[i].dDimensionThreeValue == rhs.m_Symbols[i].dDimensionThreeValue
                             && m_Symbols[i].dDimensionOneValue == rhs.m_Symbols[i].dDimensionOneValue
                             && m_Symbols[i].dRotationValue == rhs.m_Symbols[i].dRotationValue
                             && m_Symbols[i].sName.ToUpper() == rhs.m_Symbols[i].sName.ToUpper()
                             && m_Symbols[i].bScaleValueFixed == rhs.m_Symbols[i].bScaleValueFixed
                             && m_Symbols[i].sDescription.ToUpper() == rhs.m_Symbols[i].sDescription.ToUpper()
                             && m_Symbols[i].sSymbolName.ToUpper() == rhs.m_Symbols[i].sSymbolName.ToUpper()
                             && m_Symbols[i].sDimensioning.ToUpper() == rhs.m_Symbols[i].sDimensioning.ToUpper()
                             && m_Symbols[i].sDimensionOneValueParamName.ToUpper() == rhs.m_Symbols[i].sDimensionOneValueParamName.ToUpper()
                             && m_Symbols[i].sDimensionThreeValueParamName.ToUpper() == rhs.m_Symbols[i].sDimensionThreeValueParamName.ToUpper()
                             && m_Symbols[i].sDimensionTwoValueParamName.ToUpper() == rhs.m_Symbols[i].sDimensionTwoValueParamName.ToUpper()
                             && m_Symbols[i].sRotationValueParamName.ToUpper() == rhs.m_Symbols[i].sRotationValueParamName.ToUpper()
                             && m_Symbols[i].sScaleValueParamName.ToUpper() == rhs.m_Symbols[i].sScaleValueParamName.ToUpper();
                    if (!bIsSame)
                        return false;
                }

                // Reached only when every check above passed. m_eControlCodeType takes no part in
                // the comparison.
                bRet = true;
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        public string GetCodeName()
        {
            string bRet = "";
            
            // This is the code name from the constructor or CopyData, separate from the property
            // name that GetName returns. Equals compares both.
            bRet = m_sFeatureCodeName;
            
            return bRet;
        }

        public string GetName()
        {
            string bRet = "";
            
            bRet = m_Properties.sName;
            
            return bRet;
        }

        /// <summary>
        /// Gets the <see cref="FxlCodeProperty.sCategory"/> of <see cref="m_Properties"/>
        /// </summary>
        public string GetCategory()
        {
            string bRet = "";
            
            bRet = m_Properties.sCategory;
            
            return bRet;
        }

        public FxlCodeProperty GetProperty()
        {
            FxlCodeProperty  bRet = null;
            
            // Returns the live object, so changing it changes this code. A caller holding it keeps
            // seeing this code's values until SetProperty replaces it.
            bRet = m_Properties;
            
            return bRet;
        }

        public bool GetSymbol(int nIndex, out FxlCodeSymbol symbol)
        {
            bool bRet = false;
            
            // When the index is out of range, the caller still gets a fresh FxlCodeSymbol rather
            // than null, together with false.
            symbol = new FxlCodeSymbol();

            if (nIndex >= 0 && nIndex < m_Symbols.Count)
            {
                if (m_Symbols.Count <= 0)
                {
                    bRet = false;
                }
                else {
                symbol = m_Symbols[nIndex];
                bRet = true;
                }
            }
            return bRet;
        }

        public int GetSymbolCount()
        {
            int nRet = 0;
            
            nRet = m_Symbols.Count;
            
            return nRet;
        }

        public FXLFILE_FEATURE GetFeatureCodeType()
        {
            FXLFILE_FEATURE bRet = default(FXLFILE_FEATURE);

            bRet = m_eFeatureType;

            return bRet;
        }

        public bool IsPointFeatureCode()
        {
            bool bRet = false;

            // Only FXL_FEATURE_POINT counts; every other feature type gives false.
            bRet = m_eFeatureType == FXLFILE_FEATURE.FXL_FEATURE_POINT;

            return bRet;
        }

        public bool IsCodeInSurface()
        {
            bool bRet = false;

            bRet = m_Properties.bIncludeInSurface;

            return bRet;
        }

        public void SetProperty(FxlCodeProperty newProp)
        {
            // Stores the reference, not a copy. GetName, GetCategory, IsCodeInSurface and Equals
            // read it afterward, so passing null makes those calls throw.
            m_Properties = newProp;
        }

        /// <summary>
        /// Set to unknown by the constructor; CopyData and Equals both leave it out.
        /// </summary>
        public FXLFILE_CONTROLCODETYPE m_eControlCodeType;

        public string m_sFeatureCodeName = "";
        /// <summary>
        /// The XML node this code was read from. CopyData shares it and Equals compares it by
        /// identity.
        /// </summary>
        public System.Xml.XmlNode m_FXLSource;
        public FxlCodeProperty m_Properties = new FxlCodeProperty();
        public FXLFILE_FEATURE m_eFeatureType;

        /// <summary>
        /// Order matters: GetSymbol works by index and Equals compares symbols position by
        /// position.
        /// </summary>
        public List<FxlCodeSymbol> m_Symbols = new List<FxlCodeSymbol>();
        /// <summary>
        /// Order matters here as well: GetAttribute by index, GetAttribute by name (first match)
        /// and Equals all depend on it.
        /// </summary>
        public List<FXLAttribute> m_Attributes = new List<FXLAttribute>();
    }
}
