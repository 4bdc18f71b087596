using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;   

namespace Brimeto.TELMELIX.Framework.Data
{
    public class FxlGroup
    {
        public XmlNode m_FXLSource;
        public string m_sGroupName;
        public string m_sDescription;
        /// <summary>
        /// Created empty by the constructor.
        /// </summary>
        public List<FxlCode> m_GroupFeatureCodes;

        /// <summary>
        /// A named group without codes.
        /// </summary>
        public FxlGroup(string sGroupName)
        {
            m_sGroupName = sGroupName;
            m_GroupFeatureCodes = new List<FxlCode>();
        }

        //- Function to add FeatureCode to group, where groupname already set
        //- Return the index in the list the item is added at (returns -1 for fail)
        public int AddGroupFeatureCode(FxlCode FeatureCode)
        {
            // Add the FeatureCode to the group

            int iIndex = -1;

            // A null code is never stored, so -1 tells the caller that nothing was added.
            if (FeatureCode != null)
            {
                m_GroupFeatureCodes.Add(FeatureCode);
                // The index is the new last position. If the group held 3 codes, the new one sits
                // at 3.
                iIndex = m_GroupFeatureCodes.Count() - 1;
            }

            return iIndex;
        }

        //- Function to insert a GroupItem at an index
        //- retruns true if succesfull
        public bool SetGroupItem(int index, FxlCode FeatureCode)
        {
            bool bSuccess = false;

            if (FeatureCode != null)
            {
                // List.Insert throws for an index below 0 or above Count. An index equal to Count
                // appends, and later codes shift up by one.
                m_GroupFeatureCodes.Insert(index, FeatureCode);
                bSuccess = true;
            }

            return bSuccess;
        }

        //- Function to get the Group Name
        public string GetGroupName()
        {
            return m_sGroupName;
        }

        //- Function to get count of number of codes in the FxlGroup
        private int GetGroupCodeCount()
        {
            int iCount = 0;

            iCount = m_GroupFeatureCodes.Count();

            return iCount;
        }

        //- Private function to return FxlCode at an index in the group
        //- Function returns true if success
        private bool GetGroupItem(int iIndex, out FxlCode FeatureCode)
        {
            bool bRes = false;
            FeatureCode = null;

            //Only read valid arrays data
            if (GetGroupCodeCount() != 0 && iIndex >= 0 && iIndex < GetGroupCodeCount())
            {
                FeatureCode = m_GroupFeatureCodes[iIndex];
                bRes = true;
            }

            return bRes;
        }

        //- Private function to return FeatureCode by Name from Group
        //- Function return true if success
        private bool GetGroupItem(string sName, out FxlCode FeatureCode)
        {
            bool bRes = false;
            int iScan = 0;
            FeatureCode = null;

            while (iScan < m_GroupFeatureCodes.Count())    // while there are something to scan
            {
                // Only the first code whose name matches is returned. Names are compared after
                // ToUpper, so case is ignored. sName must not be null, or ToUpper throws.
                if (m_GroupFeatureCodes[iScan].GetCodeName().ToUpper() == sName.ToUpper())
                {
                    FeatureCode = m_GroupFeatureCodes[iScan];
                    bRes = true;
                    break;
                }
                else iScan++;
            }

            return bRes;
        }
    }
}
