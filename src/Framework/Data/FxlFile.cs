using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using Brimeto.TELMELIX.Framework.Data.Serialization;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class FxlFile
    {
        /// <summary>
        /// represensts field Line Style property Constant
        /// Legacy Property
        /// </summary>
        public static readonly string sFXLPropDefaultFieldLineStyle = Framework.Strings.FXLDataFileStrings.str_LineOfFeature;

        /// <summary>
        /// Legacy property
        /// represents Default LineStyleName
        /// </summary>
        public static readonly string sFXLPropDefaultLineStyleName = Framework.Strings.FXLDataFileStrings.str_SymbologyTypeName;

        public System.Xml.XmlDocument m_FxlDOC = null;

        /// <summary>
        /// FieldSoft Third Party Format Reader
        /// </summary>
        protected FxlReaderWriter m_FxlReaderWriter = null;

        protected FxlCodeAttribute m_CurrentCodeAttribute = null;
        protected FxlCodeAttribute m_DefaultCodeAttribute = null;
        // default feature code is an issue markup
        private static FxlCode s_IssueFXLCode = null;

        public static FxlCode IssueFXLCode
        {
            get { return s_IssueFXLCode; }
            set { s_IssueFXLCode = value; }
        }
        // the markup code name to stick on issue points:
        public static readonly string IssueMarkupCodeName = "PlotPoint_22";

        // the current and default codes stored here:
        public FxlCodeAttribute CurrentCodeAttribute
        {
            get { return m_CurrentCodeAttribute; }
            set { m_CurrentCodeAttribute = value; }
        }

        public FxlCodeAttribute DefaultCodeAttribute
        {
            get { return m_DefaultCodeAttribute; }
            set { m_DefaultCodeAttribute = value; }
        }

        /// <summary>
        /// An empty library; LoadFromFile fills it.
        /// </summary>
        public FxlFile()
        {
            m_CodeLists = new List<FxlCode>();
            m_GroupLists = new List<FxlGroup>();
            m_CategoryGroupList = new List<FxlGroup>();
            m_LayerDefinitions = new List<FxlCodeLayerDefinition>();
            m_LineStyleDefinitions = new List<FxlCodeLineStyleDefinition>();
        }

        /// <summary>
        /// Compare one FXL file to another
        /// </summary>
        /// <param name="rhs">FXL to compare with</param>
        /// <returns>always false</returns>
        public bool Equals(FxlFile rhs)
        {
            bool bRtn = false;

            return bRtn;
        }

        /// <summary>
        /// Empty the structure
        /// </summary>
        public void Empty()
        {
            m_DefaultCodeAttribute = null;
            m_CurrentCodeAttribute = null;

            m_CodeLists.Clear();
            m_CategoryGroupList.Clear();
            m_GroupLists.Clear();
            m_LayerDefinitions.Clear();
            m_LineStyleDefinitions.Clear();
        }

        /// <summary>
        /// Attempt to load an XML file into the structure
        /// </summary>
        /// <param name="sfile">filepath to XML file to load</param>
        /// <returns>FXLFile Error value</returns>
        public FXLFILE_ERRORS LoadFromFile(string sfile)
        {
            FXLFILE_ERRORS rtn;
            string filepath = sfile;

            // Empty the structure first of all
            Empty();

            m_sFXLSourceFileName = Path.GetFileName(filepath);
            // save the filepath
            m_sFXLSourceFullFilePathName = filepath;

            // attempt to load the file into the DOM
            try
            {
                m_FxlDOC = new XmlDocument();
                m_FxlDOC.XmlResolver = null;
                m_FxlDOC.Load(m_sFXLSourceFullFilePathName);
                m_nsManager = new XmlNamespaceManager(m_FxlDOC.NameTable);
                m_nsManager.AddNamespace(FxlFileConstants.strFxlPropertyAttributeNamespacePrefix,
                    FxlFileConstants.strFxlPropertyAttributeNamespace); // "fxlprop"
                m_nsManager.AddNamespace(FxlFileConstants.strFxlAttributesNamespacePrefix,
                    SurveyCodeAttributes.FxlAttributeNamespace);    // was "fxlatt" now "TELMELIX.FXL.N900"
            }
            catch
            {
                rtn = FXLFILE_ERRORS.FXLFILE_FormatError;
                return rtn;
            }
            // check the root node format:
            // should be <FXL><attributes><codelist><code... etc
            // read the <attributes> node and fill in the variables
            // check versioning
            rtn = CheckFormatAndVersion();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                rtn = LoadCodes();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                rtn = LoadControlCodes();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                SortCodes();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                rtn = LoadGroups();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                rtn = LoadLayerDefinitions();
            if (rtn == FXLFILE_ERRORS.FXLFILE_NoError)
                rtn = LoadLineStyleDefinitions();
            return rtn;
        }
        //
        // SaveToFile
        //
        public FXLFILE_ERRORS SaveToFile()
        {
            FXLFILE_ERRORS rtn = FXLFILE_ERRORS.FXLFILE_NoError;

            // write to current FXL file if available
            if (string.IsNullOrEmpty(m_sFXLSourceFullFilePathName))
            {
                rtn = FXLFILE_ERRORS.FXLFILE_WriteError;
                return rtn;
            }
            // update the FXL header Root node, 
            UpdateFXLHeader();
            // attempt to save the data
            try
            {
                m_FxlDOC.Save(m_sFXLSourceFullFilePathName);
            }
            catch
            {
                rtn = FXLFILE_ERRORS.FXLFILE_WriteError;
                return rtn;
            }

            rtn = FXLFILE_ERRORS.FXLFILE_NoError;
            return rtn;
        }

        /// <summary>
        /// get the full filename (path and name) of the source (FXL)
        /// </summary>
        /// <returns>Source File Full Filename</returns>
        public string GetSourceFullFilename()
        {
            return m_sFXLSourceFullFilePathName;
        }

        /// <summary>
        /// get the filename only (no path or drive) of the source file
        /// </summary>
        /// <returns>Source FileName</returns>
        public string GetSourceFilename()
        {
            return m_sFXLSourceFileName;
        }

        /// <summary>
        /// gets the configuration modified date for fxl file
        /// </summary>
        /// <returns></returns>
        public string GetModifiedDate()
        {
            return m_sModfiedDate;
        }

        /// <summary>
        /// delete a code from the codelist
        /// </summary>
        /// <param name="n">the n'th code to delete</param>
        public void DeleteCode(int n)
        {
            FxlCode D;
            bool yes = GetCode(n, out D);
            if (yes)
            {
                if (D.m_FXLSource != null)
                {
                    if (D.m_FXLSource.ParentNode != null) //ie removal didnt already happen
                    {
                        D.m_FXLSource.ParentNode.RemoveChild(D.m_FXLSource);
                        D.m_FXLSource = null;
                    }
                }
            }
            m_CodeLists.RemoveAt(n);
        }

        /// <summary>
        /// Insert a code into the codelist
        /// sorted by code name
        /// </summary>
        /// <param name="newItem">code to insert</param>
        /// <param name="featureNumber">pass out the feature number of the updated code</param>
        /// <returns>true if inserted before an existing code or into an empty list, false if appended</returns>
        public bool InsertCode(FxlCode newItem, out int featureNumber)
        {
            string s;
            bool inserted = false;

            // uppercase the new code name
            string newItemName = newItem.GetCodeName().ToUpper();

            if (m_CodeLists.Count() == 0)
            {
                m_CodeLists.Add(newItem);
                featureNumber = 0;
                inserted = true;
                return inserted;
            }

            featureNumber = 0;
            while (featureNumber < m_CodeLists.Count())
            {
                s = m_CodeLists[featureNumber].GetCodeName().ToUpper();
                // This is an alphabetical insertion, not a binary search
                if (s.CompareTo(newItemName) >= 0)
                {
                    m_CodeLists.Insert(featureNumber, newItem);
                    inserted = true;
                    return inserted;
                }
                featureNumber++;
            }
            // If not previously inserted then we have a higher string value.
            m_CodeLists.Add(newItem);
            featureNumber = m_CodeLists.Count() - 1;
            return inserted;
        }

        public bool SyncFeatureSourceData(int featureNumber)
        {
            FxlReaderWriter fxlreader = m_FxlReaderWriter;

            if (fxlreader != null)
                return fxlreader.SyncFeatureSourceData(featureNumber);

            return false;
        }

        /// <summary>
        /// Sorts the codes alphabetically by their code name
        /// </summary>
        public void SortCodes()
        {
            m_CodeLists.Sort(CompareStr);
        }
        //
        // GetCode
        //
        /// <summary>
        /// returns a reference to the FXL code information
        /// </summary>
        /// <param name="featureNumber">the code number</param>
        /// <param name="Feature">var to return the code</param>
        /// <returns>true ok of no feature for index nFeatureNumber</returns>
        public bool GetCode(int featureNumber, out FxlCode Feature)
        {
            bool hasIt = false;
            Feature = null;
            for (int i = featureNumber; i < m_CodeLists.Count(); i++)
            {
                if (featureNumber >= 0 && featureNumber < m_CodeLists.Count())
                { hasIt = true; break; }
                hasIt = false;
            }
            if (hasIt)
            {
                Feature = m_CodeLists[featureNumber];
            }
            return hasIt;
        }
        /// <summary>
        /// Returns a reference to the specified FXL code
        /// </summary>
        /// <param name="i">FXL Code Index</param>
        /// <returns>FXLCode reference</returns>
        public FxlCode GetCode(int i)
        {
            return m_CodeLists[i];
        }
        //
        // NumberOfCodes()
        //
        ///<summary>handy number of code in the codelist
        /// </summary>
        public int NumberOfCodes()
        {
            return m_CodeLists.Count();
        }


        ///<summary>main Interface  (exposed) to find Code by its code string
        /// </summary>
        ///<param name="featureCode">Feature code string (e.g. DH) </param>
        ///<param name="Code">somewhere to return a reference to the code or null</param>
        ///<returns>if the code was found</returns>
        public bool FindCode(string featureCode, out FxlCode Code)
        {
            bool bFoundIt = false;
            int nIndex = -1;
            FxlCode Feature = new FxlCode(featureCode, FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN);

            nIndex = m_CodeLists.BinarySearch(Feature, new FxlFileSortComparer());
            if (nIndex >= 0)
                bFoundIt = true;

            // if discovered, pass out a reference to it
            Code = null;
            if (bFoundIt)
                Code = m_CodeLists[nIndex];

            return bFoundIt;
        }

        /// <summary>
        /// returns the index of a code in the code array, given its feature Code string 
        /// </summary>
        /// <param name="featureCode">code string </param>
        /// <param name="nFeatureIndex">passed out index of the code in the code list, negative if not found</param>
        /// <returns></returns>
        public bool FindCodeIndex(string featureCode, out int nFeatureIndex)
        {
            bool bFoundIt = false;
            int nIndex = -1;
            FxlCode Feature = new FxlCode(featureCode, FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN);
            nIndex = m_CodeLists.BinarySearch(Feature, new FxlFileSortComparer());
            if (nIndex >= 0)
                bFoundIt = true;
            nFeatureIndex = nIndex;
            return bFoundIt;
        }

        public bool FindCodeDescriptionIndex(string featureDescription, out int featureNumber)
        {
            bool bFoundIt = false;
            string uc_desc = featureDescription.ToUpper();
            string sFeatureDesc = "";

            featureNumber = 0;
            while (featureNumber < m_CodeLists.Count())
            {
                sFeatureDesc = m_CodeLists[featureNumber].GetProperty().sName.ToUpper();
                if (sFeatureDesc == uc_desc)
                {
                    bFoundIt = true;
                    break;
                }
                featureNumber++;
            }
            // if we failed to find a code, return that setting!
            if (!bFoundIt)
            {
                featureNumber = -1;
            }

            return bFoundIt;
        }

        /// <summary>
        /// called only by FxlForm and maybe Layout, deletes a group of FXL codes
        /// </summary>
        /// <param name="groupName">name of the group to delete</param>
        public void DeleteGroup(string groupName)
        {
            int nIndex;
            // first of all find by name:
            if (m_GroupLists.Count() == 0)
                return;
            nIndex = FindGroupIndexByName(groupName);
            if (nIndex >= 0)
            {
                FxlGroup theGroup = m_GroupLists[nIndex];
                if (theGroup != null)
                {
                    if (theGroup.m_FXLSource != null)
                    {
                        XmlNode pNode = theGroup.m_FXLSource.ParentNode;
                        if (pNode != null)
                        {
                            pNode.RemoveChild(theGroup.m_FXLSource);
                            theGroup.m_FXLSource = null;
                            // remove the parent node as well once it is empty
                            if (!pNode.HasChildNodes)
                            {
                                XmlNode grandParentNode = pNode.ParentNode;
                                if (grandParentNode != null)
                                    grandParentNode.RemoveChild(pNode);
                            }
                        }
                    }
                }
                m_GroupLists.RemoveAt(nIndex);
            }
        }

        // in FxlForm after SaveGroupToBuffer this is called

        /// <summary>
        /// Synchronises source data for an FXL Group
        /// </summary>
        /// <param name="groupToSync">group to synchronise data for</param>
        /// <returns>true if ok to go, false otherwise</returns>
        /// 
        public bool SyncGroupSourceData(FxlGroup groupToSync)
        {
            if (m_FxlReaderWriter != null)
            {
                return m_FxlReaderWriter.SyncGroupSourceData(groupToSync);
            }
            return false; // no reader
        }

        //
        // NumberOfGroups
        //
        public int NumberOfGroups()
        {
            return m_GroupLists.Count();
        }
        //
        // GetGroup
        //
        /// <summary>
        /// Gets a group of Fxl codes defined in the code file group list
        /// </summary>
        /// <param name="groupNumber">the group number (Index 0-n)</param>
        /// <returns>a pointer to the group definition</returns>
        public FxlGroup GetGroup(int groupNumber)
        {
            return (m_GroupLists[groupNumber]);
        }
        //
        // GetGroup
        //
        /// <summary>
        /// returns a pointer to an FxlGroup, given the group name string
        /// </summary>
        /// <param name="groupName">name of the group</param>
        /// <returns>FxlGroup pointer, or NULL on error</returns>
        public FxlGroup GetGroup(string groupName)
        {
            int groupNumber;
            FxlGroup Group = null;

            groupNumber = FindGroupIndexByName(groupName);
            if (groupNumber >= 0)
            {
                Group = (m_GroupLists[groupNumber]);
            }
            return Group;
        }
        //
        // GetOrAddGroup
        //
        /// <summary>
        /// Finds a Group by its name, and if it exists, returns a pointer to it
        /// </summary>
        /// <param name="groupName">The name of the group</param>
        /// <returns>a pointer to an FxlGroup encapsulating the existing group, or a newly added one</returns>
        public FxlGroup GetOrAddGroup(string groupName)
        {
            FxlGroup theGroup = null;
            int groupNumber;

            // find the group index by its name
            groupNumber = FindGroupIndexByName(groupName);
            if (groupNumber >= 0)
            {
                // found it, its groupnumber 
                return m_GroupLists[groupNumber];
            }
            // its a new group so we need a new structure
            theGroup = new FxlGroup(groupName);
            m_GroupLists.Add(theGroup);
            return theGroup;
        }



        /// <summary>
        /// Delete a category group
        /// </summary>
        /// Called from FxlForm.DeleteCategoryGroup and FxlForm After RestoreGroupFromBuffer
        /// <param name="str_category">name of the category group</param>
        public void DeleteCategoryGroup(string str_category)
        {
            int num_category;

            if (m_CategoryGroupList.Count() == 0)
                return;
            num_category = FindCategoryGroupIndexByName(str_category);
            if (num_category < 0)
                return; // error: no such category
            m_CategoryGroupList.RemoveAt(num_category);
        }
        //
        // NumberOfCategoryGroups
        //
        /// <summary>
        /// Returns the Number of Category Groups known about
        /// </summary>
        /// <returns>number of CategoryGroups in the file</returns>
        public int NumberOfCategoryGroups()
        {
            return m_CategoryGroupList.Count();
        }
        //
        // GetCategoryGroup
        //
        /// <summary>
        /// Returns a pointer to a FXLCategory Group, from its list position
        /// </summary>
        /// <param name="num_category">the index in the FXL Codefile of the category group</param>
        /// <returns>a pointer to an FXLCategory Group</returns>
        public FxlGroup GetCategoryGroup(int num_category)
        {
            return (m_CategoryGroupList[num_category]);
        }
        //
        // GetCategoryGroup
        //
        /// <summary>
        /// Returns a pointer to an FXLCategoryGroup, or NULL if it doesnt exist
        /// </summary>
        /// <param name="str_category">name of the Category e.g. "SELECTED" etc</param>
        /// <returns>A pointer to an FxlCategory Group, or NULL if it isnt found</returns>
        public FxlGroup GetCategoryGroup(string str_category)
        {
            int num_category;
            FxlGroup Category = null;

            num_category = FindCategoryGroupIndexByName(str_category);
            if (num_category >= 0)
            {
                Category = (m_CategoryGroupList[num_category]);
            }
            return Category;
        }
        //
        // GetOrAddCategoryGroup
        //
        /// <summary>
        /// Adds a new Category Group to the file, returns a pointer to it, or gets the old one
        /// </summary>
        /// <param name="str_category">name of the CategoryGroup</param>
        /// <returns>Pointer to a new or existing CategoryGroup</returns>
        public FxlGroup GetOrAddCategoryGroup(string str_category)
        {
            int index;

            index = FindCategoryGroupIndexByName(str_category);
            if (index >= 0)
            {
                // found it already, so return the pointer without adding twice!
                return m_CategoryGroupList[index];
            }
            // add a new category group, and return a pointer to it
            FxlGroup theGroup = new FxlGroup(str_category);
            m_CategoryGroupList.Add(theGroup);
            return theGroup;
        }
        //
        // GetLayerDefinition
        //
        /// <summary>
        /// Gets a pointer to the FxlCodeLayerDefinition structure for layer nIndex
        /// </summary>
        /// <param name="nIndex">the layer index</param>
        /// <param name="LayerDef">passed out layer structure, or null</param>
        /// <returns>true if the layer exists</returns>
        public bool GetLayerDefinition(int nIndex, out FxlCodeLayerDefinition LayerDef)
        {
            bool bRtn = false;
            LayerDef = null;

            if (nIndex < 0 || nIndex >= m_LayerDefinitions.Count())
                return bRtn;
            if (m_LayerDefinitions.Count() == 0)
                return bRtn;

            LayerDef = m_LayerDefinitions[nIndex];
            bRtn = true;
            return bRtn;
        }
        //
        // GetLayerDefinitionCount
        //
        /// <summary>
        /// return the number of LayerDefinition in the File
        /// </summary>
        /// <returns>number of Layer Definitions</returns>
        public int GetLayerDefinitionCount()
        {
            if (m_LayerDefinitions.Count() == 0)
                return 0;

            return m_LayerDefinitions.Count();
        }
        //
        // GetLineStyleDefinition
        //
        /// <summary>
        /// Gets the FxlCodeLineStyleDefinition structure for line style nIndex
        /// </summary>
        /// <param name="nIndex">the line style index</param>
        /// <param name="refLineDef">passed out line style structure, or null</param>
        /// <returns>true if the line style exists</returns>
        public bool GetLineStyleDefinition(int nIndex, out FxlCodeLineStyleDefinition refLineDef)
        {
            bool bRtn = false;
            refLineDef = null;

            if (nIndex < 0 || nIndex >= m_LineStyleDefinitions.Count())
                return bRtn;
            if (m_LineStyleDefinitions.Count() == 0)
                return bRtn;

            refLineDef = m_LineStyleDefinitions[nIndex];
            bRtn = true;
            return bRtn;
        }
        /// <summary>
        /// return the number of LinrStyleDefinitions in the FXL
        /// </summary>
        /// <returns>the number of LineStyleDefinitions</returns>
        public int GetLineStyleDefinitionCount()
        {
            int nDefs = 0;
            if (m_LineStyleDefinitions.Count() == 0)
                return nDefs;

            nDefs = m_LineStyleDefinitions.Count();
            return nDefs;
        }

        //
        // UpdateFXLHeaders
        //
        protected void UpdateFXLHeader()
        {
            if (m_FxlReaderWriter != null)
                m_FxlReaderWriter.UpdateFXLHeader();
        }

        //
        // FindGroupIndexByName
        //
        /// <summary>
        /// locates a group in the code file, given the group name
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns>group index (0-n) if found, -1 if not</returns>
        ///
        public int FindGroupIndexByName(string groupName)
        {
            string s;
            string uc_groupName = groupName.ToUpper();
            bool bStrMatch = false;
            int i = 0;

            while (i < m_GroupLists.Count())
            {
                s = m_GroupLists[i].GetGroupName().ToUpper();
                // strings are strequal, note should be sorted to speed up the search here!
                if (s == uc_groupName)
                {
                    bStrMatch = true;
                    break;
                }
                i++;
            }
            int rtn = bStrMatch ? i : -1;
            return rtn;
        }

        //
        // FindCategoryGroupIndexByName
        //
        /// <summary>
        /// locates a category group in the file, given its name string
        /// </summary>
        /// <param name="str_catName">category group name</param>
        /// <returns>index (0-n) if found, -1 if not</returns>
        public int FindCategoryGroupIndexByName(string str_catName)
        {
            string s;
            string uc_catName = str_catName.ToUpper();
            bool bStrMatch = false;
            int i = 0;

            while (i < m_CategoryGroupList.Count())
            {
                s = m_CategoryGroupList[i].GetGroupName().ToUpper();
                if (s == uc_catName)
                {
                    bStrMatch = true;
                    break;
                }
                i++;
            }
            int rtn = bStrMatch ? i : -1;
            return rtn;
        }
        //
        // CheckFormatAndVersion
        //
        /// <summary>
        /// checks the format of the opened FXL file is currently loaded in the Document Object Model
        /// and that the version of the software is correct
        /// </summary>
        /// <returns>any errors encountered</returns>
        ///
        public FXLFILE_ERRORS CheckFormatAndVersion()
        {
            if (m_FxlReaderWriter != null)
            {
                m_FxlReaderWriter = null;
            }

            // root node here is expected to be <FXL>
            XmlNode fxlNode = null;
            try
            {
                fxlNode = m_FxlDOC.SelectSingleNode("/FXL", m_nsManager);
                // if fxlNode is not null ok else passout a versioning issue
                if (fxlNode == null)
                    return FXLFILE_ERRORS.FXLFILE_VersionError;
                m_FxlReaderWriter = new FxlReaderWriter(this);
            }
            catch
            {
                return FXLFILE_ERRORS.FXLFILE_VersionError;
            }

            // now update the FxlFile variables
            try
            {
                if (fxlNode.Attributes == null)
                    return FXLFILE_ERRORS.FXLFILE_FormatError;
            }
            catch
            {
                return FXLFILE_ERRORS.FXLFILE_FormatError;
            }
            XmlNode formatNode = (XmlNode)fxlNode.Attributes.GetNamedItem(FxlFileConstants.strXMLFXLAttributeID);
            if (formatNode != null)
            {
                m_sFXLSourceDescription = formatNode.InnerText;
            }

            formatNode = (XmlNode)fxlNode.Attributes.GetNamedItem(FxlFileConstants.strFXLAttributeNamespace);
            if (formatNode != null)
            {
                m_sFXLNameSpace = formatNode.InnerText;
            }

            formatNode = (XmlNode)fxlNode.Attributes.GetNamedItem(FxlFileConstants.strFXLAttributeDate);
            if (formatNode != null)
            {
                m_sModfiedDate = formatNode.InnerText;
            }

            return FXLFILE_ERRORS.FXLFILE_NoError;
        }

        //
        // LoadCodes
        //
        /// <summary>
        /// Loads the Codes from State into the file
        /// </summary>
        /// <returns>All codes were loaded or the last error</returns>
        public FXLFILE_ERRORS LoadCodes()
        {
            FXLFILE_ERRORS Err = FXLFILE_ERRORS.FXLFILE_FormatError;

            // load the codes using the FXL ReadWriter
            if (m_FxlReaderWriter != null)
                Err = m_FxlReaderWriter.LoadCodes();

            return Err;
        }

        /// <summary>
        /// Loads the Control Codes from State into the file
        /// </summary>
        /// <returns>FXLFILE_ERRORS enum value</returns>
        public FXLFILE_ERRORS LoadControlCodes()
        {

            FXLFILE_ERRORS Err = FXLFILE_ERRORS.FXLFILE_FormatError;

            // pass the code loading op to the FXL ReadWriter
            if (m_FxlReaderWriter != null)
                Err = m_FxlReaderWriter.LoadControlCodes();

            return Err;

        }

        //
        // LoadGroups
        //
        /// <summary>
        /// Loads the Groups from State into the file
        /// </summary>
        /// <returns>FXLFILE_ERRORS enum value</returns>
        public FXLFILE_ERRORS LoadGroups()
        {
            FXLFILE_ERRORS Err = FXLFILE_ERRORS.FXLFILE_FormatError;

            // pass the operation along to the FXLReadWriter
            if (m_FxlReaderWriter != null)
                Err = m_FxlReaderWriter.LoadGroups();

            return Err;
        }
        //
        // LoadLayerDefinitions
        //
        /// <summary>
        /// Loads Layer Definitions from the FXL File
        /// </summary>
        /// <returns>FXLFile_ERRORS enum value</returns>
        public FXLFILE_ERRORS LoadLayerDefinitions()
        {
            FXLFILE_ERRORS Err = FXLFILE_ERRORS.FXLFILE_FormatError;

            if (m_FxlReaderWriter != null)
                Err = m_FxlReaderWriter.LoadLayerDefinitions();

            return Err;
        }
        /// <summary>
        /// load linestyles from FXL source, (Format SCSNET900 v9 or later)
        /// </summary>
        /// <returns>FXLFIle Errors enum result</returns>
        public FXLFILE_ERRORS LoadLineStyleDefinitions()
        {
            FXLFILE_ERRORS Err = FXLFILE_ERRORS.FXLFILE_FormatError;

            if (m_FxlReaderWriter != null)
                Err = m_FxlReaderWriter.LoadLineStyleDefinitions();

            return Err;
        }

        /// <summary>
        /// Sets the current and default code attributes to a predefined code string
        /// </summary>
        /// <param name="code">feature code string (e.g. DB)</param>
        public void SetCodeAttribute(string code)
        {
            FxlCode codeStructure = null;

            if (string.IsNullOrEmpty(code))
            {
                m_DefaultCodeAttribute = null;
                m_CurrentCodeAttribute = null;
                return;
            }
            // check if the default attributes already exist with that name
            if (m_DefaultCodeAttribute != null)
                if (m_DefaultCodeAttribute.GetCodeName() == code)
                {
                    // Rebuild the current code attribute from the default one
                    m_CurrentCodeAttribute = new FxlCodeAttribute(m_DefaultCodeAttribute.GetFxlCode());
                    // and fill the configuration in with the defaults
                    m_CurrentCodeAttribute.CopyAttributes(m_DefaultCodeAttribute);
                    return;
                }
            // now update the currently selected code
            FindCode(code, out codeStructure);
            m_CurrentCodeAttribute = new FxlCodeAttribute(codeStructure);
            m_DefaultCodeAttribute = new FxlCodeAttribute(codeStructure);
        }
        /// <summary>
        /// Repopulates the current code attributes based on the default ones
        /// </summary>
        public void RePopulateCurrentCodeAttribute()
        {

            if (m_CurrentCodeAttribute == null)
                return;

            // reconstruct the CodeAttribute with the Default CodeAttribute for that Feature
            m_CurrentCodeAttribute = new FxlCodeAttribute(m_DefaultCodeAttribute.GetFxlCode());
            m_CurrentCodeAttribute.CopyAttributes(m_DefaultCodeAttribute);
        }

        /// <summary>
        /// Perform an attribute refresh of the Default codeAttributes (can be saved to Default FXL CodeFile)
        /// </summary>
        public void PopulateDefaultCodeAttribute()
        {
            if (m_DefaultCodeAttribute == null)
                return;
            m_DefaultCodeAttribute.CopyAttributes(m_CurrentCodeAttribute);
        }

        /// <summary>
        /// ResetDefaultCodeAttributes
        /// </summary>
        public void ResetDefaultCodeAttributes()
        {
            if (m_DefaultCodeAttribute == null)
                return;
            m_CurrentCodeAttribute = new FxlCodeAttribute(m_DefaultCodeAttribute.GetFxlCode());
            m_DefaultCodeAttribute = new FxlCodeAttribute(m_CurrentCodeAttribute.GetFxlCode());
        }

        #region Private Members

        //
        // CompareStr
        //
        private static int CompareStr(FxlCode a, FxlCode b)
        {
            int rtn = 0;
            rtn = a.GetCodeName().ToUpper().
                CompareTo(b.GetCodeName().ToUpper());
            return rtn;
        }

        #endregion

        ///<summary>FXL NameSpace Manager
        ///</summary>
        public XmlNamespaceManager m_nsManager;

        /// <summary>
        /// List of FXLCode objects containing various data structures including the FXL DataSource linkages
        /// </summary>
        public List<FxlCode> m_CodeLists;

        /// <summary>
        /// List of FXLGroups (of code,keycode pairs)
        /// </summary>
        public List<FxlGroup> m_GroupLists;

        /// <summary>
        /// list of CategoryGroups, (selected, etc?)
        /// </summary>
        public List<FxlGroup> m_CategoryGroupList;

        /// <summary>
        /// array of definitions of layer names and layer colors to associate
        /// </summary>
        public List<FxlCodeLayerDefinition> m_LayerDefinitions;
        /// <summary>
        /// LineStyle definitions (for native FXL00003) and SCSNET900-9, or >
        /// </summary>
        public List<FxlCodeLineStyleDefinition> m_LineStyleDefinitions;

        public string m_sFXLSourceFileName;
        public string m_sFXLSourceFullFilePathName;
        public string m_sFXLSourceDescription;
        public string m_sFXLNameSpace;
        public string m_sModfiedDate;

        /// <summary>
        /// Compares FXL codes by their upper case code name
        /// </summary>
        internal class FxlFileSortComparer : IComparer<FxlCode>
        {
            public FxlFileSortComparer()
            {
            }

            public int Compare(FxlCode x, FxlCode y)
            {
                return x.GetCodeName().ToUpper().CompareTo(y.GetCodeName().ToUpper());
            }
        }
    }
}
