/*
 * Loads the XML document held by the shared FxlFile into in-memory feature codes, control codes,
 * groups, layer definitions and line style definitions, and writes codes and groups back into that
 * same document. The loaders fill objects with the typed GetAttribute helpers, which return false
 * when an attribute is absent or fails to parse and leave a default in the out value. Codes,
 * control codes and groups keep their source node in m_FXLSource, so later sync calls edit that
 * node in place instead of creating a new one. LoadGroups resolves member codes by name against
 * codes already in the file, so codes must be loaded first, and it ends by grouping the loaded
 * codes by category. A static table links control code tags to their types and is read both ways:
 * tag to type while loading, type to tag while syncing.
 */
using System;
using System.Linq;
using System.Xml;

namespace Brimeto.TELMELIX.Framework.Data
{
	//This class has member functions that are used to read/write a .fxl document
	// from //into a Xml DOM stored in the FxlFile object 'm_FxlFile' provided at
	// constructor. In addition it has functions implementing atomic operations
	// used by its derived classes - FxlReader and FxlWriter - when loading FXL 
	// three mmory structures e.g. Code list, Tables & Groups; and when entertaining
	// sync request from a FxlCode, FxlTable & FxlGroup to sync its changes in
	// corresponding XML source node. The reader object reads a given FXL's XML
	// contents and loads structures using this services. While writer when writing
	// an FXL file's memory contents to a file, calls sync functions of this class
	// to update source XML nodes and at end it stores XML DOM to a .fxl file 
	public class FxlReaderWriter
	{
		/// <summary>
		/// The file being read or written, set by the constructor; its DOM, namespace manager and
		/// its code, group and definition lists are the shared state that every loader appends to
		/// and every sync method edits.
		/// </summary>
		protected FxlFile m_FxlFile;
		/// <summary>
		/// Tag and type pairs filled by the static constructor; LoadControlCodes scans it by tag,
		/// while SyncFeatureSourceData indexes it directly with the integer value of a control code
		/// type.
		/// </summary>
		internal static ControlCodeEntry[] m_ControlCodeTypes;

        /// <summary>
        /// Pairs the text compared against the attribute read into control_code_type with the
        /// control code type that text stands for.
        /// </summary>
        internal struct ControlCodeEntry
        {
            public string Tag;
            public FXLFILE_CONTROLCODETYPE Type;
        }
        /// <summary>
        /// Runs once before the class is first used, so the table is ready for both loading and
        /// syncing; SyncFeatureSourceData indexes the table by the integer value of a type, so an
        /// entry's position has to equal its Type's integer value, and reordering entries would
        /// make it write the wrong tag.
        /// </summary>
        static FxlReaderWriter()
        {
            ControlCodeEntry[] controlCodes =
            {
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 63247), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_START
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 58703), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_END
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 60878), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_JOINTOPOINT
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 57887), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_NOJOIN
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 61932), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_CLOSE
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 61463), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_STARTARC
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 58268), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_ENDARC
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 59460), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_NEWARC
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 59510), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_ENDONARC
                    },
                new ControlCodeEntry
                    {
                        Tag = fa.bxr("", 57953), 
                        Type = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_UNKNOWN
                    }
            };
            // Lookups by tag scan from the start, so if two entries shared a tag, the earlier
            // entry's type would always win.
            m_ControlCodeTypes = controlCodes;
        }
		//Constructor that initializes object with a FxlFile object that its members
		// uses to read/write FXL contents.
		public FxlReaderWriter( FxlFile File ) { m_FxlFile = File; }
		// Implements atomic operation to either get or create a child node with a 
		// given name at a given parent node. 
		protected XmlNode GetOrCreateChildNode( XmlNode parent_node, string shortNS,
										string name, string nameSpace )
		{
			// The XPath joins the given prefix and the element name with a fixed value and is
			// resolved through the file's namespace manager, so the prefix must be registered
			// there; when several children match, only the first is returned.
			XmlNode newNode = parent_node.SelectSingleNode( shortNS + fa.bxr("", 59040) + name,
																m_FxlFile.m_nsManager );
			if( newNode == null )	//Some action requires that possibly a child
			{						// node does not already exist so it is created
				// The new element has to come from the document that owns the parent, because a
				// node created by another document cannot be appended to it.
				XmlDocument fxlDOMParentDoc = parent_node.OwnerDocument;

				// The element is created with a namespace URI rather than a prefix, so it matches
				// the prefixed XPath above only when that URI is the one the prefix maps to;
				// otherwise each later call would add yet another child.
				newNode = fxlDOMParentDoc.CreateElement( name, nameSpace );
				if( newNode == null ) return null;
				// The new child goes after any existing children and is returned so the caller can
				// add to it straight away.
				parent_node.AppendChild( newNode );
			}
			return newNode;
		}
		// Function used to get feature attribute value 
		public static bool GetAttribute(  XmlNamedNodeMap featureAttributesMap,
											string attributeName, out string attributeValue )
		{
			// The out value is set to an empty string before the lookup, so a caller that ignores
			// the return value still gets a non-null string; an attribute that exists but has no
			// text returns true with an empty value.
			attributeValue = "";
			XmlNode attribNode = featureAttributesMap.GetNamedItem( attributeName );
			if( attribNode == null ) return false;
			attributeValue = attribNode.Value;
			return true;
		}

		public static bool GetAttribute( XmlNamedNodeMap featureAttributesMap,
											string attributeName, out bool attributeValue )
		{
			XmlNode attribNode;

			// A missing attribute gives false as both result and value. A present attribute reads
			// as true only when its text equals one fixed value exactly and case-sensitively; any
			// other text reads as false while the method still returns true.
			attributeValue = false;
			if( ( attribNode = featureAttributesMap.GetNamedItem( attributeName ) ) == null )
										return false;

			attributeValue = ( attribNode.Value == fa.bxr("", 61170) ) ? true : false;
			return true;
		}

		public static bool GetAttribute( XmlNamedNodeMap featureAttributesMap,
											string attributeName, out double attributeValue )
		{
			XmlNode attribNode;

			// A missing attribute leaves the shared missing-value constant in the out value, which
			// SyncFeatureSourceData later tests with IsMissingValue.
			attributeValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			if( ( attribNode = featureAttributesMap.GetNamedItem( attributeName ) ) == null )
										return false;

			// Two fixed marker texts count as present but carry no number, so the method returns
			// true while the out value stays the missing-value constant.
			if( ( attribNode.Value == fa.bxr("", 60198) ) || ( attribNode.Value == fa.bxr("", 58073) ) )
				return true;
			// The invariant culture makes text such as 12.5 read the same on every machine. Text
			// that fails to parse returns false, and the out value still holds the missing-value
			// constant because double.Parse throws before anything is assigned.
			try
			{ attributeValue = double.Parse( attribNode.Value, System.Globalization.CultureInfo.InvariantCulture ); }
			catch( Exception )
			{ return false; }
			return true;
		}

		public static bool GetAttribute( XmlNamedNodeMap featureAttributesMap,
											string attributeName, out int attributeValue )
		{
			XmlNode attribNode;

			// int.MinValue marks a missing or unparsable value. Unlike the double overloads,
			// int.Parse here uses the current culture and accepts no marker texts, so text such as
			// 3.0 fails and returns false.
			attributeValue = int.MinValue;
			if( ( attribNode = featureAttributesMap.GetNamedItem( attributeName ) ) == null )
										return false;

			try
			{ attributeValue = int.Parse( attribNode.Value ); }
			catch( Exception )
			{ return false; }
			return true;
		}

		public static bool GetAttribute( XmlNamedNodeMap featureAttributesMap,
							string attributeName, out double attributeValue, out int nPrecision )
		{
			XmlNode attribNode;

			// Precision starts at -1, so a caller can tell a missing attribute apart from one with
			// no fractional digits, which yields 0.
			attributeValue = Brimeto.Notelib.NLConstants.MISSING_VALUE;
			nPrecision = -1;
			if( ( attribNode = featureAttributesMap.GetNamedItem( attributeName ) ) == null )
										return false;

			// Precision counts the characters after the first point in the raw text, before any
			// parsing: 12.345 gives 6 - 2 - 1 = 3, 5 gives 0, and 12. gives 3 - 2 - 1 = 0. It is
			// set even for marker texts and for text that later fails to parse.
			int indexOfPoint = attribNode.Value.IndexOf('.');
			if( indexOfPoint >= 0 )
				nPrecision = attribNode.Value.Length - indexOfPoint - 1;
			else nPrecision = 0;

			// Same marker check as the single-value overload: the precision stays as counted while
			// the value remains the missing-value constant.
			if( ( attribNode.Value == fa.bxr("", 60198) ) || ( attribNode.Value == fa.bxr("", 58073) ) )
				return true;
			try
			{ attributeValue = double.Parse( attribNode.Value, System.Globalization.CultureInfo.InvariantCulture ); }
			catch( Exception )
			{ return false; }
			return true;
		}

		public static bool GetHexAttribute( XmlNamedNodeMap featureAttributesMap,
											string attributeName, out uint attributeValue )
		{
			XmlNode attribNode;

			// Zero is left in the out value when the attribute is absent or invalid, so callers
			// must check the return value, as LoadCodes does for the colour, rather than treat 0
			// as missing.
			attributeValue = 0;
			if( ( attribNode = featureAttributesMap.GetNamedItem( attributeName ) ) == null )
										return false;

			// NumberStyles.HexNumber accepts hex digits with surrounding white space but no 0x
			// prefix or sign: FF8000 gives 16744448, while 0xFF8000 fails and returns false.
			try 
			{ attributeValue = uint.Parse( attribNode.Value, System.Globalization.NumberStyles.HexNumber ); }
			catch( Exception )
			{ return false; }
			return true;
		}

		//Function used to set feature attribute value to a given attribute value.
		public bool SetFeatureAttribute( XmlNamedNodeMap featureAttributesMap,
										string attrib_name,  string attrib_val )
		{
			// The result starts false, so a null map returns false without touching the document.
			bool bRetVal = false;
			XmlNode attribNode;

			if( featureAttributesMap != null )
			{
				bRetVal = true;
				// An existing attribute of that name keeps its place and only has its text
				// replaced; only a missing attribute is created.
				if( ( attribNode = featureAttributesMap.GetNamedItem( attrib_name ) ) == null )
				{
					XmlAttribute newAttrib;
					bRetVal = false;
					// The attribute is created without a namespace, from the file's own document,
					// which has to be the document owning the node behind the map for SetNamedItem
					// to accept it.
					if( ( newAttrib = m_FxlFile.m_FxlDOC.CreateAttribute( attrib_name ) )
																			!= null )
					{
						bRetVal = false;
						newAttrib.InnerText = attrib_val;
						// Success is taken as SetNamedItem returning a node; the value is set
						// before insertion, so the attribute never appears in the map without its
						// text.
						if( featureAttributesMap.SetNamedItem( newAttrib ) != null )
							bRetVal = true;
					}
					if( !bRetVal ) return false;
				}
				else
				{
					attribNode.InnerText = attrib_val;
				}
			}
			return bRetVal;
		}

		public bool SetDefaultFeatureAttributeIfAbsent( XmlNamedNodeMap featureAttributesMap,
										string attrib_name,  string default_attrib_val )
		{
			string dummy_attrib_value;

			// An attribute that is present but empty counts as present and is left unchanged; only
			// a missing attribute receives the default, and the method returns false only when
			// that write fails.
			if( !GetAttribute( featureAttributesMap, attrib_name, out dummy_attrib_value ) )
			{
				bool bRetVal;
				if( !( bRetVal = SetFeatureAttribute( featureAttributesMap, attrib_name,
					  						default_attrib_val ) ) ) return false;
			}
			return true;
		}

		// Function to read in the MetaData for all feature code definitions if FXL_FILE_ERRORS provides
		//  any error in reading MetaData of all codes available in the FXL file.
		public FXLFILE_ERRORS LoadCodes()
		{
			FXLFILE_ERRORS fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			// Only the first node matching the metadata path is read, and its direct children are
			// treated as code definitions in document order; with no matching node the method
			// loads nothing and returns no error.
			XmlNode MetaDataNode = m_FxlFile.m_FxlDOC.SelectSingleNode( fa.bxr("", 57428), m_FxlFile.m_nsManager );
			if( MetaDataNode != null )
			{
				XmlNodeList feature_code_nodes = MetaDataNode.ChildNodes;
				// An empty metadata node is not an error. The loop stops once a read error is
				// recorded, and codes read before that point stay in the file's lists.
				if( ( feature_code_nodes != null ) && ( feature_code_nodes.Count > 0 ) )
					for(	int nodeindex = 0; ( nodeindex < feature_code_nodes.Count )
												&& ( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError );
						 	nodeindex++ )
					{
						FxlCode NewCode = null;
						XmlNode feature_node;

						if( ( feature_node = feature_code_nodes.Item( nodeindex ) ) != null )
						{
							FXLFILE_FEATURE feature_type = FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN;
							// determine type of feature
							string feature_type_name = feature_node.LocalName;
							// The element's local name, compared exactly, decides the feature
							// type, and any other element becomes unknown yet is still loaded when
							// it has a code name; non-element children such as comments have no
							// attribute map, so no code is made for them.
							if( feature_type_name == fa.bxr("", 60085) )
								feature_type = FXLFILE_FEATURE.FXL_FEATURE_POINT;
							else if( feature_type_name == fa.bxr("", 57922) )
								feature_type = FXLFILE_FEATURE.FXL_FEATURE_LINE;
							else feature_type = FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN;

							XmlNamedNodeMap attribute_map = feature_node.Attributes;
							if( attribute_map != null )
							{
								string code_name = "";
								// A code is made only when the code-name attribute is present and
								// non-empty; without it the node is skipped, and none of the
								// property, sync or symbology parsing runs for it.
								if( GetAttribute( attribute_map, fa.bxr("", 63106), out code_name ) )
								{
									if( !string.IsNullOrEmpty( code_name ) )
									{
										NewCode = new FxlCode( code_name, feature_type );
										NewCode.m_FXLSource = feature_node;
									}
								}
								if( NewCode != null )
								{
									UInt32 dummyValue;

									// Optional properties are written straight into the code's
									// properties through out parameters, so an absent attribute
									// replaces whatever the FxlCode constructor set with the
									// helper's default: an empty string, false or the
									// missing-value constant.
									GetAttribute( attribute_map, fa.bxr("", 63271), out NewCode.m_Properties.sCategory );
									// The colour goes through a temporary, so a missing or invalid
									// hex value leaves the constructor's colour in place instead
									// of overwriting it with 0.
									if( GetHexAttribute( attribute_map, fa.bxr("", 61811), out dummyValue ) )
										NewCode.m_Properties.dwColor = dummyValue;
								
									GetAttribute( attribute_map, fa.bxr("", 58613), out NewCode.m_Properties.sName);
									GetAttribute( attribute_map, fa.bxr("", 58120), out NewCode.m_Properties.sLayer );
									GetAttribute( attribute_map, fa.bxr("", 59164), out NewCode.m_Properties.bIncludeInSurface );
										
									// These properties are skipped only when IsPointFeatureCode
									// holds. The style scale may come back as the missing-value
									// constant, which SyncFeatureSourceData later writes out as 1.
									if( !NewCode.IsPointFeatureCode() )
									{
										GetAttribute( attribute_map, fa.bxr("", 63538), out NewCode.m_Properties.dLineStyleScale );
										GetAttribute( attribute_map, fa.bxr("", 61373), out NewCode.m_Properties.bReverseDirection );
										GetAttribute( attribute_map, fa.bxr("", 59139), out NewCode.m_Properties.bIsBreakline );
										GetAttribute( attribute_map, fa.bxr("", 59829), out NewCode.m_Properties.sFieldLineStyle );
										GetAttribute( attribute_map, fa.bxr("", 57718), out NewCode.m_Properties.sLineStyleName );
									}
								}
							}
							if( NewCode != null )
							{
								// Attribute definitions are read from the first sync-info child of
								// the code's own node; each child element there describes one
								// attribute, and its local name gives the attribute kind, compared
								// ignoring case.
								XmlNode SyncInfoNode = NewCode.m_FXLSource.SelectSingleNode( fa.bxr("", 59289), m_FxlFile.m_nsManager );
								if( SyncInfoNode != null )
								{
									XmlNodeList attribute_nodes = SyncInfoNode.ChildNodes;
									if( ( attribute_nodes != null ) && ( attribute_nodes.Count > 0 ) )
										for( int nodeindex1 = 0;
											 	( nodeindex1 < attribute_nodes.Count );
												nodeindex1++ )
										{
											XmlNode attrib_node;
											if( ( attrib_node = attribute_nodes.Item( nodeindex1 ) ) != null )
											{
												string AttrTypeName = attrib_node.LocalName;
												XmlNamedNodeMap AttribResourceMap;
												// Children without an attribute map, such as text or
												// comments, are skipped before anything is added.
												if( ( AttribResourceMap = attrib_node.Attributes ) == null )
													continue;
												string attr_OpenMode;
												// One particular open-mode value leaves the
												// attribute out of the code entirely; the mode read
												// here is reused below for auto-generation and
												// key-in settings.
												if( GetAttribute( AttribResourceMap,
																fa.bxr("", 61871),
																out attr_OpenMode ) )
													if( attr_OpenMode == fa.bxr("", 62479) )
														continue;

												// Each recognised kind adds one attribute and stores
												// its index here, so the shared key-in mode and name
												// can be applied after the kind-specific branch;
												// unrecognised kinds leave through continue before
												// that step.
												int doneAddFlag = 0;
												if( string.Equals( AttrTypeName, fa.bxr("", 61468), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLDoubleAttribute DoubleAttr = new FXLDoubleAttribute();

													GetAttribute( AttribResourceMap, fa.bxr("", 57550), out DoubleAttr.m_dMaxValue );
													GetAttribute( AttribResourceMap, fa.bxr("", 61993), out DoubleAttr.m_dMinValue );
													GetAttribute( AttribResourceMap, fa.bxr("", 57355), out DoubleAttr.m_dDefaultValue,
																					  out DoubleAttr.m_nDefaultPrecision );
													// Precision falls back to -1 when it is absent or
													// not an integer, while the decimal count of the
													// default value itself is kept separately in
													// m_nDefaultPrecision; for a default of 2.50 that
													// count is 2.
													if( !GetAttribute( AttribResourceMap, fa.bxr("", 57978), out DoubleAttr.m_nPrecision ) )
														DoubleAttr.m_nPrecision = -1;

													NewCode.m_Attributes.Add( DoubleAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 60630), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLIntegerAttribute IntegerAttr = new FXLIntegerAttribute();
													// Maximum, minimum and default all go through the
													// integer overload, so any of them that is missing
													// or unparsable is left as int.MinValue.
													GetAttribute( AttribResourceMap, fa.bxr("", 57550), out IntegerAttr.m_nMaxValue );
													GetAttribute( AttribResourceMap, fa.bxr("", 61993), out IntegerAttr.m_nMinValue );
													GetAttribute( AttribResourceMap, fa.bxr("", 57355), out IntegerAttr.m_nDefaultValue );

													NewCode.m_Attributes.Add( IntegerAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 62820), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLStringAttribute StringAttr = new FXLStringAttribute();

													GetAttribute( AttribResourceMap, fa.bxr("", 57355), out StringAttr.m_sDefault );
													// String attributes get -1 as their maximum length
													// when none is given or it fails to parse, whereas
													// file and photo attributes fall back to 250.
													if( !GetAttribute( AttribResourceMap, fa.bxr("", 61149), out StringAttr.m_nMaxLength ) )
														StringAttr.m_nMaxLength = -1;

													NewCode.m_Attributes.Add( StringAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 62502), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLFileAttribute FileAttr = new FXLFileAttribute();
													GetAttribute( AttribResourceMap, fa.bxr("", 57355), out FileAttr.m_sDefault );
													if( !GetAttribute( AttribResourceMap, fa.bxr("", 61149), out FileAttr.m_nMaxLength ) )
														FileAttr.m_nMaxLength = 250;
																
													NewCode.m_Attributes.Add( FileAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 60769), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLPhotoAttribute PhotoAttr = new FXLPhotoAttribute();
													GetAttribute( AttribResourceMap, fa.bxr("", 57355), out PhotoAttr.m_sDefault );
													
													if( !GetAttribute( AttribResourceMap, fa.bxr("", 61149), out PhotoAttr.m_nMaxLength ) )
														PhotoAttr.m_nMaxLength = 250;
													
													NewCode.m_Attributes.Add( PhotoAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 59631), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLListAttribute ListAttr = new FXLListAttribute();
													// List items come from the children of the first
													// items node, in document order; children with empty
													// text are dropped, so item positions count only the
													// non-empty entries.
													XmlNode ItemsNode = attrib_node.SelectSingleNode( fa.bxr("", 59670),
																												m_FxlFile.m_nsManager );
													if( ItemsNode != null )
													{
														XmlNodeList default_items = ItemsNode.ChildNodes;
														if( ( default_items != null ) && ( default_items.Count > 0 ) )
														{
															for( int nodeindex2 = 0;
																	nodeindex2 < default_items.Count;
																	 	nodeindex2++ )
															{
																XmlNode item_node;
					
																if( ( item_node = default_items.Item( nodeindex2 ) ) != null )
																{
																	string list_item = item_node.InnerText;

																	if( !string.IsNullOrEmpty( list_item ) )
																	{
																		ListAttr.m_items.Add( list_item );
																	}
																}
															}
														}
													}
													Int32 attr_value;
													// The default is an index into the kept items and is
													// used only when it parses and lies in range. With
													// three items, 0 to 2 are accepted, while 3 or -1
													// leave the list with no default, an index of -1 and
													// an empty default text.
													if( ( GetAttribute( AttribResourceMap, fa.bxr("", 61185), out attr_value )
															  && ( attr_value >= 0 )
															  && ( attr_value < ListAttr.m_items.Count() ) ) )
													{
														ListAttr.m_bHasDefault = true;
														ListAttr.m_nDefaultItem = attr_value;
														ListAttr.m_sDefault = ListAttr.m_items[ListAttr.m_nDefaultItem];
													}
													else
													{
														ListAttr.m_bHasDefault = false;
														ListAttr.m_nDefaultItem = -1;
														ListAttr.m_sDefault = "";
													}
													NewCode.m_Attributes.Add( ListAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 58264), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLDateAttribute DateAttr = new FXLDateAttribute();
													DateAttr.m_bAutoGenerate = ( attr_OpenMode == fa.bxr("", 62706) ) ? true : false;

													string date_format = "";
													if( GetAttribute( AttribResourceMap, fa.bxr("", 63469), out date_format )
														&& !string.IsNullOrEmpty( date_format ) )
													{
														// Only the first character of the format text picks
														// the date format, case-sensitively. dd/MM/yyyy
														// starts with d and gives a short date, D gives a
														// full date, and f and F give a full date with a
														// short or long time. Anything else, e and E
														// included, gives a short date, and a missing or
														// empty format keeps the constructed default.
														switch( date_format[ 0 ] )
														{
															case 'd':
																DateAttr.m_eDateFormat = FXLDateAttribute.DATEFORMAT.SHORTDATE;
																break;
															case 'D':
																DateAttr.m_eDateFormat = FXLDateAttribute.DATEFORMAT.FULLDATE;
																break;
															case 'f':
																DateAttr.m_eDateFormat = FXLDateAttribute.DATEFORMAT.FULLDATE_SHORTTIME;
																break;
															case 'F':
																DateAttr.m_eDateFormat = FXLDateAttribute.DATEFORMAT.FULLDATE_LONGTIME;
																break;
															case 'e':
															case 'E':
															default:
																DateAttr.m_eDateFormat = FXLDateAttribute.DATEFORMAT.SHORTDATE;
																break;
														}
													}
													NewCode.m_Attributes.Add( DateAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else if( string.Equals( AttrTypeName, fa.bxr("", 61070), StringComparison.OrdinalIgnoreCase ) )
												{
													FXLTimeAttribute TimeAttr = new FXLTimeAttribute();
													TimeAttr.m_bAutoGenerate = ( attr_OpenMode == fa.bxr("", 62706) ) ? true : false;
													
													string time_format = "";
													if( GetAttribute( AttribResourceMap, fa.bxr("", 63469), out time_format )
														&& !string.IsNullOrEmpty( time_format ) )
													{
														// Exactly one format text selects short time; any
														// other non-empty text selects full time, and a
														// missing or empty format keeps whatever
														// FXLTimeAttribute starts with.
														TimeAttr.m_eTimeFormat = ( time_format == fa.bxr("", 57622) )
																		? FXLTimeAttribute.TIMEFORMAT.SHORTTIME
																		: FXLTimeAttribute.TIMEFORMAT.FULLTIME;
													}
													NewCode.m_Attributes.Add( TimeAttr );
													doneAddFlag = NewCode.m_Attributes.Count() - 1;
												}
												else continue;
												
												// Only the required and not-permitted modes set the
												// key-in property; other modes leave it as
												// constructed.
												if( doneAddFlag >= 0 )
												{
													if( attr_OpenMode == fa.bxr("", 59589) )
														NewCode.m_Attributes[doneAddFlag].m_eKeyinProperties = FXLAttribute.KeyinProperties.Required;
													else if( attr_OpenMode == fa.bxr("", 58727) )
														NewCode.m_Attributes[doneAddFlag].m_eKeyinProperties = FXLAttribute.KeyinProperties.NotPermitted;
													// The display name is read after the kind-specific
													// settings and overwrites m_sName on the stored
													// attribute, with an empty string when the name is
													// absent.
													GetAttribute( AttribResourceMap, fa.bxr("", 58613), out NewCode.m_Attributes[doneAddFlag].m_sName );
												}
												else
												{
													fxlReadError = FXLFILE_ERRORS.FXLFILE_ReadError;
													break;
												}
											}
										}
								}
				
								// Symbols come from the children of the first symbology node; each
								// child becomes one FxlCodeSymbol, built from its own child
								// elements matched by local name, ignoring case.
								XmlNode SymbologyInfoNode = NewCode.m_FXLSource.SelectSingleNode( fa.bxr("", 61054), m_FxlFile.m_nsManager );
								if( SymbologyInfoNode != null )
								{
									XmlNodeList symbol_nodes = SymbologyInfoNode.ChildNodes;
									if( ( symbol_nodes != null ) && ( symbol_nodes.Count > 0 ) )
										for( int nodeindex1 = 0;
											( nodeindex1 < symbol_nodes.Count );
											nodeindex1++ )
										{
											XmlNode symbol_node;
											if( ( symbol_node = symbol_nodes.Item( nodeindex1 ) ) != null )
											{
												XmlNodeList symbol_children = symbol_node.ChildNodes;
												FxlCodeSymbol SymbolInfo = new FxlCodeSymbol();
					
												// A symbol node with no children adds nothing,
												// because the add below sits inside this check.
												if( ( symbol_children != null ) && ( symbol_children.Count > 0 ) )
												{
												for( int nodeindex2 = 0;
														nodeindex2 < symbol_children.Count;
														nodeindex2++ )
												{
													XmlNode symbol_child;
					
													if( ( symbol_child = symbol_children.Item( nodeindex2 ) ) != null )
													{
														XmlNamedNodeMap child_attributes = symbol_child.Attributes;
														string child_name = symbol_child.LocalName;
                                                        // Children must have an attribute map even though
                                                        // the values below come from their text, so text and
                                                        // comment children are skipped here.
                                                        if (child_attributes == null)
                                                            continue;

                                                        // Name, colour, symbol name, dimensioning and
                                                        // description come from the child's inner text; a
                                                        // colour that is not valid hex is ignored, and the
                                                        // colour keeps its previous value.
                                                        if (child_name.Equals(fa.bxr("", 58613), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            SymbolInfo.sName = symbol_child.InnerText;
                                                        }
                                                        else if (child_name.Equals(fa.bxr("", 61811), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            UInt32 colorvalue = 0;
                                                            try
                                                            {
                                                                colorvalue = UInt32.Parse(symbol_child.InnerText, System.Globalization.NumberStyles.HexNumber);
                                                                SymbolInfo.dwColor = colorvalue;
                                                            }
                                                            catch (Exception)
                                                            {
                                                            }
                                                        }
                                                        else if (string.Equals(child_name, fa.bxr("", 59351), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            SymbolInfo.sSymbolName = symbol_child.InnerText;
                                                        }
                                                        else if (child_name.Equals(fa.bxr("", 58045), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            SymbolInfo.sDimensioning = symbol_child.InnerText;
                                                        }
                                                        else if (string.Equals(child_name, fa.bxr("", 60778), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            SymbolInfo.sDescription = symbol_child.InnerText;
                                                        }
                                                        else if (child_name.Equals(fa.bxr("", 58458), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            // Each dimension, scale and rotation child holds
                                                            // either a fixed value or a parameter name. The
                                                            // first selected node makes the setting fixed and
                                                            // parses its number with the invariant culture;
                                                            // otherwise the second makes it variable and stores
                                                            // the name; with neither, the flag and fields stay
                                                            // as constructed.
                                                            XmlNode param_node = symbol_child.SelectSingleNode(fa.bxr("", 62829), m_FxlFile.m_nsManager);
                                                            if (param_node != null)
                                                            {
                                                                SymbolInfo.bDimensionOneValueFixed = true;
                                                                try
                                                                {
                                                                    SymbolInfo.dDimensionOneValue = double.Parse(param_node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    // The fixed flag is already set when parsing fails,
                                                                    // so the symbol is marked fixed while its value
                                                                    // keeps the constructed default; continue then moves
                                                                    // on to the next child.
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XmlNode param_node1 = symbol_child.SelectSingleNode(fa.bxr("", 59789), m_FxlFile.m_nsManager);
                                                                if (param_node1 != null)
                                                                {
                                                                    SymbolInfo.bDimensionOneValueFixed = false;
                                                                    SymbolInfo.sDimensionOneValueParamName = param_node1.InnerText;
                                                                }
                                                            }
                                                        }
                                                        else if (string.Equals(child_name, fa.bxr("", 62910), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            XmlNode param_node = symbol_child.SelectSingleNode(fa.bxr("", 62829),
                                                                                        m_FxlFile.m_nsManager);
                                                            if (param_node != null)
                                                            {
                                                                SymbolInfo.bDimensionTwoValueFixed = true;
                                                                try
                                                                {
                                                                    SymbolInfo.dDimensionTwoValue = double.Parse(param_node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XmlNode param_node1 = symbol_child.SelectSingleNode(fa.bxr("", 59789),
                                                                                        m_FxlFile.m_nsManager);
                                                                if (param_node1 != null)
                                                                {
                                                                    SymbolInfo.bDimensionTwoValueFixed = false;
                                                                    SymbolInfo.sDimensionTwoValueParamName = param_node1.InnerText;
                                                                }
                                                            }
                                                        }
                                                        else if (child_name.Equals(fa.bxr("", 62211), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            XmlNode param_node = symbol_child.SelectSingleNode(fa.bxr("", 62829), m_FxlFile.m_nsManager);
                                                            if (param_node != null)
                                                            {
                                                                SymbolInfo.bDimensionThreeValueFixed = true;
                                                                try
                                                                {
                                                                    SymbolInfo.dDimensionThreeValue = double.Parse(param_node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XmlNode param_node1 = symbol_child.SelectSingleNode(fa.bxr("", 59789), m_FxlFile.m_nsManager);
                                                                if (param_node1 != null)
                                                                {
                                                                    SymbolInfo.bDimensionThreeValueFixed = false;
                                                                    SymbolInfo.sDimensionThreeValueParamName = param_node1.InnerText;
                                                                }
                                                            }
                                                        }
                                                        else if (string.Equals(child_name, fa.bxr("", 58983), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            XmlNode param_node = symbol_child.SelectSingleNode(fa.bxr("", 62829), m_FxlFile.m_nsManager);
                                                            if (param_node != null)
                                                            {
                                                                SymbolInfo.bScaleValueFixed = true;
                                                                try
                                                                {
                                                                    SymbolInfo.dScaleValue = double.Parse(param_node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XmlNode param_node1 = symbol_child.SelectSingleNode(fa.bxr("", 59789), m_FxlFile.m_nsManager);
                                                                if (param_node1 != null)
                                                                {
                                                                    SymbolInfo.bScaleValueFixed = false;
                                                                    SymbolInfo.sScaleValueParamName = param_node1.InnerText;
                                                                }
                                                            }
                                                        }
                                                        else if (string.Equals(child_name, fa.bxr("", 61142), StringComparison.OrdinalIgnoreCase))
                                                        {
                                                            XmlNode param_node = symbol_child.SelectSingleNode(fa.bxr("", 62829), m_FxlFile.m_nsManager);
                                                            if (param_node != null)
                                                            {
                                                                SymbolInfo.bRotationValueFixed = true;
                                                                try
                                                                {
                                                                    SymbolInfo.dRotationValue = double.Parse(param_node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XmlNode param_node1 = symbol_child.SelectSingleNode(fa.bxr("", 59789), m_FxlFile.m_nsManager);
                                                                if (param_node1 != null)
                                                                {
                                                                    SymbolInfo.bRotationValueFixed = false;
                                                                    SymbolInfo.sRotationValueParamName = param_node1.InnerText;
                                                                }
                                                            }
                                                        }
                                                        else continue;
													}
												}
												// The symbol is added even when none of its children
												// matched a known name, which gives a symbol holding
												// only default values.
												NewCode.m_Symbols.Add( SymbolInfo );
												}
											}
										}
								}
							}
														
							if( NewCode != null )
							{
								// A code whose name equals IssueMarkupCodeName, ignoring case,
								// goes into the static FxlFile.IssueFXLCode instead of
								// m_CodeLists, so LoadCategoryAsGroups, which walks m_CodeLists,
								// does not group it, and a later match replaces it.
								if( string.Compare( NewCode.GetCodeName(), FxlFile.IssueMarkupCodeName, true ) == 0 )
									FxlFile.IssueFXLCode = NewCode;
								else
									m_FxlFile.m_CodeLists.Add( NewCode );
							}
						}
					}
				else fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;
			}
			return( fxlReadError );
		}

		// Function to read in all the control codes defined in FXL file and if no error in reading add them to FXL File
		// Control code nodes are specifically identified by node name say <control_code> (specific to xml namespace specified)
		// and also has attribute say control_tag with value specific to type of control code. 

		public FXLFILE_ERRORS LoadControlCodes()
		{
			FXLFILE_ERRORS fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			// Control codes are gathered by a single path query over the whole document rather
			// than from the metadata node, and they are appended to the same code list as feature
			// codes, after them when LoadCodes ran first.
			XmlNodeList control_code_nodes = m_FxlFile.m_FxlDOC.SelectNodes( fa.bxr("", 60225), m_FxlFile.m_nsManager );
			if( ( control_code_nodes != null ) && ( control_code_nodes.Count > 0 ) )
				for(	int nodeindex = 0; 
							( nodeindex < control_code_nodes.Count ) && ( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError );
						 	nodeindex++ )
				{
					FxlCode NewCode = null;
					XmlNode control_code_node;

					if( ( control_code_node = control_code_nodes.Item( nodeindex ) ) != null )
					{
						XmlNamedNodeMap attribute_map = control_code_node.Attributes;
						if( attribute_map != null )
						{
							string code_name = "";
							// Unlike LoadCodes, an empty name is accepted here; only a missing
							// name attribute skips the node.
							if( GetAttribute( attribute_map, fa.bxr("", 63106), out code_name ) )
							{
								NewCode = new FxlCode( code_name, FXLFILE_FEATURE.FXL_FEATURE_CONTROLCODE );
								NewCode.m_FXLSource = control_code_node;
								// The type starts as unknown, so a tag that matches no table entry
								// still yields a loaded code.
								NewCode.m_eControlCodeType = FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_UNKNOWN;
							}
							if( NewCode != null )
							{
								string control_code_type = "";
								// Tags are compared exactly and case-sensitively, and the scan
								// stops at the first matching entry.
								if( GetAttribute( attribute_map, fa.bxr("", 63381), out control_code_type ) )
								{
									for( int index = 0;
											 index < m_ControlCodeTypes.Length;
											 index++ )
									{
										if( control_code_type == m_ControlCodeTypes[ index ].Tag )
										{
											NewCode.m_eControlCodeType = m_ControlCodeTypes[ index ].Type;
											break;
										}
									}
								}
								else
								{
									// Without the type attribute the node is skipped, and the code
									// already built is discarded rather than added as unknown.
									continue;
								}
								// The attribute read here into sName is the one read into
								// descriptions for groups and line styles, and
								// SyncFeatureSourceData writes sName back to that same attribute
								// for control codes.
								GetAttribute( attribute_map, fa.bxr("", 60778), out NewCode.m_Properties.sName );
							}
						}
						if( NewCode != null )
						{
							//If code successfully loaded then add it in FXL file
							m_FxlFile.m_CodeLists.Add( NewCode );
						}
					}
				}
			else fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			return( fxlReadError );
		}

		// This function reads <group_code>.
		public FXLFILE_ERRORS LoadGroups()
		{
			// Builds groups from explicit group nodes, resolving members by name against codes
			// already in the file. When no error occurred, it returns the result of
			// LoadCategoryAsGroups, which also groups the loaded codes by category, so codes have
			// to be loaded before this call.
			FXLFILE_ERRORS fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			XmlNodeList group_nodes = m_FxlFile.m_FxlDOC.SelectNodes( fa.bxr("", 57377), m_FxlFile.m_nsManager );
			if( ( group_nodes != null ) && ( group_nodes.Count > 0 ) )
				for(	int nodeindex = 0; 
							( nodeindex < group_nodes.Count ) && ( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError );
						 	nodeindex++ )
				{
					FxlGroup NewGroup = null;
					XmlNode group_node;

					if( ( group_node = group_nodes.Item( nodeindex ) ) != null )
					{
						XmlNamedNodeMap attribute_map = group_node.Attributes;
						if( attribute_map != null )
						{
							string group_name = "";
							// A group requires its name attribute, but an empty name is still
							// accepted.
							if( GetAttribute( attribute_map, fa.bxr("", 58613), out group_name ) )
							{
								NewGroup = new FxlGroup( group_name );
							}
						}
						if( NewGroup != null )
						{
							NewGroup.m_FXLSource = group_node;
							GetAttribute( attribute_map, fa.bxr("", 60778), out NewGroup.m_sDescription );
						}
						if( NewGroup != null )
						{
							// Each selected child must contain exactly one leaf node; children
							// with none or with several are ignored.
							XmlNodeList child_nodes = NewGroup.m_FXLSource.SelectNodes( fa.bxr("", 61990),
																						m_FxlFile.m_nsManager );
							if( child_nodes != null )
							{
								if( child_nodes.Count > 0 )
								{
									for( int child_index = 0;
											( child_index < child_nodes.Count );
											child_index++ )
									{
										XmlNode child_node;
										if( ( child_node = child_nodes.Item( child_index ) ) != null )
										{
											XmlNodeList leafnodes = child_node.SelectNodes( fa.bxr("", 63445),
																								m_FxlFile.m_nsManager );
											if( leafnodes != null )
											{
												if( leafnodes.Count == 1 )
												{
													XmlNode leafnode;
													if( ( leafnode = leafnodes.Item( 0 ) ) != null )
													{
														string feature_code_name = leafnode.InnerText;

														if( !string.IsNullOrEmpty( feature_code_name ) )
														{
															FxlCode FeatureCode;
															// Names that FindCode cannot resolve are skipped
															// without error, so a group may end up with fewer
															// members than the document lists, or with none.
															if( m_FxlFile.FindCode( feature_code_name, out FeatureCode )
																&& ( FeatureCode != null ) )
																NewGroup.AddGroupFeatureCode( FeatureCode );
														}
													}
												}
											}
										}
									}
								}
							}
						}
						if( NewGroup != null )
						{
							// Groups are added in document order, even when they have no members.
							m_FxlFile.m_GroupLists.Add( NewGroup );
						}
					}
				}
			else fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			// If no error in reading in groups then loop thru all codes to group codes
			// based on category.
			if( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError )
				return( LoadCategoryAsGroups() );
			else return( fxlReadError );
		}

		// This function reads <layer_definition>.
		public FXLFILE_ERRORS LoadLayerDefinitions()
		{
			FXLFILE_ERRORS fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			// Child elements of each layer definition are matched by local name, ignoring case;
			// elements with other names are ignored.
			XmlNodeList layer_definition_nodes = m_FxlFile.m_FxlDOC.SelectNodes( fa.bxr("", 59992), m_FxlFile.m_nsManager );

			if( ( layer_definition_nodes != null ) && ( layer_definition_nodes.Count > 0 ) )
				for(	int definitionIndex = 0;
							( definitionIndex < layer_definition_nodes.Count ) && ( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError );
						 	definitionIndex++ )
				{
					XmlNode individual_definition = layer_definition_nodes.Item( definitionIndex );
					if( individual_definition != null )
					{
						XmlNodeList feature_nodes = individual_definition.ChildNodes;

						if( ( feature_nodes != null ) && ( feature_nodes.Count > 0 ) )
						{
							// One bad child (an empty name, an invalid hex colour or an empty line
							// style name) drops the whole definition and stops reading its
							// children. A definition that lacks those children altogether is still
							// added, with the values FxlCodeLayerDefinition starts with.
							bool bLoadNewLayerDef = true;
							FxlCodeLayerDefinition NewLayerDef = new FxlCodeLayerDefinition();
							for( int nodeIndex = 0; nodeIndex < feature_nodes.Count; nodeIndex++ )
							{
								XmlNode node;
								if( ( node = feature_nodes.Item( nodeIndex ) ) != null )
								{
									string node_name = node.LocalName;
									if( string.Equals( node_name, fa.bxr("", 58613), StringComparison.OrdinalIgnoreCase ) )
									{
										if( string.IsNullOrEmpty( node.InnerText ) )
										{
											bLoadNewLayerDef = false;
											break;
										}
										NewLayerDef.sName = node.InnerText;
									}
									else if( string.Equals( node_name, fa.bxr("", 61811), StringComparison.OrdinalIgnoreCase ) )
									{
										try
										{
											NewLayerDef.dwColor = UInt32.Parse( node.InnerText, System.Globalization.NumberStyles.HexNumber );
										}
										catch( Exception )
										{
											bLoadNewLayerDef = false;
											break;
										}
									}
									else if( string.Equals( node_name, fa.bxr("", 57718), StringComparison.OrdinalIgnoreCase ) )
									{
										if( string.IsNullOrEmpty( node.InnerText ) )
										{
											bLoadNewLayerDef = false;
											break;
										}
										NewLayerDef.sLineStyleName = node.InnerText;
									}
								}
							}
							// Definitions with no child nodes at all never reach this point and
							// are not added.
							if( bLoadNewLayerDef )
							{
								m_FxlFile.m_LayerDefinitions.Add( NewLayerDef );
							}
						}
					}
				}
			else fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			return( fxlReadError );
		}

		// This function reads <line_style_definition>.
		public FXLFILE_ERRORS LoadLineStyleDefinitions()
		{
			FXLFILE_ERRORS fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			XmlNodeList line_style_definition_nodes = m_FxlFile.m_FxlDOC.SelectNodes( fa.bxr("", 59822), m_FxlFile.m_nsManager );

			if( ( line_style_definition_nodes != null ) && ( line_style_definition_nodes.Count > 0 ) )
				for(	int individualIndex = 0;
							( individualIndex < line_style_definition_nodes.Count ) && ( fxlReadError == FXLFILE_ERRORS.FXLFILE_NoError );
						 	individualIndex++ )
				{
					XmlNode individual_definition = line_style_definition_nodes.Item( individualIndex );
					if( individual_definition != null )
					{
						XmlNamedNodeMap attrMap = individual_definition.Attributes;
						FxlCodeLineStyleDefinition NewLineStyleDef = new FxlCodeLineStyleDefinition();
						// The name and description attributes are both required on the definition
						// node; if either is missing, the node is skipped before its children are
						// read.
						if( ( attrMap == null )
							|| !GetAttribute( attrMap, fa.bxr("", 58613), out NewLineStyleDef.sName )
							|| !GetAttribute( attrMap, fa.bxr("", 60778), out NewLineStyleDef.sDescription ) )
						{
							continue;
						}
						XmlNodeList feature_nodes = individual_definition.ChildNodes;
						if( ( feature_nodes != null ) && ( feature_nodes.Count > 0 ) )
						{
							// A definition with no child nodes is never added, even when both
							// attributes are present.
							bool bLoadNewLineStyleDef = true;
							string sPattern = "";
							string sColor = "";
							for( int nodeIndex = 0; nodeIndex < feature_nodes.Count; nodeIndex++ )
							{
								XmlNode node;
								if( ( node = feature_nodes.Item( nodeIndex ) ) != null )
								{
									string node_name = node.LocalName;
									if( string.Equals( node_name, fa.bxr("", 59028), StringComparison.OrdinalIgnoreCase ) )
									{
										XmlNamedNodeMap attrMapUnit;
										// The unit child must carry both unit attributes,
										// otherwise the whole definition is dropped.
										if( ( ( attrMapUnit = node.Attributes ) == null )
											|| !GetAttribute( attrMapUnit, fa.bxr("", 63193), out NewLineStyleDef.sUnitReference )
											|| !GetAttribute( attrMapUnit, fa.bxr("", 63198), out NewLineStyleDef.sUnitLength ) )
										{
											bLoadNewLineStyleDef = false;
											break;
										}
									}
									else if( string.Equals( node_name, fa.bxr("", 58844), StringComparison.OrdinalIgnoreCase ) )
									{
										if( string.IsNullOrEmpty( node.InnerText ) )
										{
											bLoadNewLineStyleDef = false;
											break;
										}
										NewLineStyleDef.sPatternType = node.InnerText;
									}
									else if( string.Equals( node_name, fa.bxr("", 59300), StringComparison.OrdinalIgnoreCase ) )
									{
										// Pattern and colour children are kept as raw XML and
										// appended in document order; two pattern elements produce
										// their two OuterXml strings joined with nothing between
										// them.
										sPattern = sPattern + node.OuterXml;
									}
									else if( string.Equals( node_name, fa.bxr("", 61811), StringComparison.OrdinalIgnoreCase ) )
									{
										sColor = sColor + node.OuterXml;
									}
								}
							}
							if( bLoadNewLineStyleDef )
							{
								// The collected XML is stored only for definitions that passed
								// every check; with no pattern or colour children, these stay
								// empty strings.
								NewLineStyleDef.sColorXML = sColor;
								NewLineStyleDef.sPatternXML = sPattern;
								m_FxlFile.m_LineStyleDefinitions.Add( NewLineStyleDef );
							}
						}						
					}
				}
			else fxlReadError = FXLFILE_ERRORS.FXLFILE_NoError;

			return( fxlReadError );
		}

		// Function that returns FXL timestamp string of the current local time
		public static string GenerateFXLTimeStamp()
		{
			// DateTime.Now is already local, so ToLocalTime returns the same time; the layout of
			// the text comes entirely from the format string passed to ToString.
			DateTime currDateTime = System.DateTime.Now.ToLocalTime();
			string newTimeStamp = currDateTime.ToString( fa.bxr("", 58112) );
			return( newTimeStamp );
		}

		public void UpdateFXLHeader()
		{
			// One timestamp is made up front, so both header attributes get exactly the same value
			// when the first one is missing.
			string newTimeStamp = GenerateFXLTimeStamp();
			XmlNode MetaDataNode;
			XmlNamedNodeMap metaDataNodeAttributesMap;

            // Without the root node or its attribute map, the header is left untouched and the
            // caller is not told.
            if ((MetaDataNode = m_FxlFile.m_FxlDOC.SelectSingleNode(
                    fa.bxr("", 59841),
					m_FxlFile.m_nsManager )) == null)
			{
				return;
			}
			if( ( metaDataNodeAttributesMap = MetaDataNode.Attributes ) == null )
			{
				return;
			}
			string orgTimeStamp;
            // The first timestamp attribute is written only when it is absent or empty, so it
            // keeps its first value across later updates.
            if (!GetAttribute(metaDataNodeAttributesMap,
                fa.bxr("", 58385),
				out orgTimeStamp ) || string.IsNullOrEmpty( orgTimeStamp ) )
			{
                SetFeatureAttribute(metaDataNodeAttributesMap,
                                                fa.bxr("", 58385),
												newTimeStamp );
            }
            // The second timestamp attribute is overwritten on every call; as above, the write
            // result is ignored.
            SetFeatureAttribute(metaDataNodeAttributesMap,
													fa.bxr("", 60600),
												newTimeStamp );
		}

		// Function to replace a given feature code source xml at target heirarchy of the FXL file
		// with the one specified in code object
		public bool SyncFeatureSourceData( int featureNumber )
		{
			XmlNode newNode;
			FXLFILE_FEATURE codeType = FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN;
			FxlCode FeatureCode;

			// The code is fetched by number through GetCode; if it is not found, nothing is
			// written and false is returned.
			if( !m_FxlFile.GetCode( featureNumber, out FeatureCode ) ) return false;
			codeType = FeatureCode.GetFeatureCodeType(); 
			switch( codeType )
			{
				case FXLFILE_FEATURE.FXL_FEATURE_CONTROLCODE:
					// A code loaded from the document already has its node and is updated in
					// place; a new code gets a fresh element appended under a table node, which is
					// created under the root the first time it is needed.
					if( FeatureCode.m_FXLSource == null )
					{
						// If a node was not available before then need to create the node and add node as child
						// to base heirarchy node else create only child node.
						XmlNode root_node;
						if( ( root_node = m_FxlFile.m_FxlDOC.SelectSingleNode( fa.bxr("", 59841),
							m_FxlFile.m_nsManager )) == null ) return false;

						XmlNode control_table_node;
						// GetOrCreateChildNode reuses the first existing table node, so new
						// control codes collect under one table instead of creating one table
						// each.
						if( ( control_table_node = GetOrCreateChildNode( root_node, fa.bxr("", 58880),
								fa.bxr("", 62725), m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						if( ( newNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 62193),
								m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						control_table_node.AppendChild( newNode );
						FeatureCode.m_FXLSource = newNode;
					}
					
					//Now modify/add all the mandatory attributes
					XmlNamedNodeMap featureAttributesMap1 = FeatureCode.m_FXLSource.Attributes;
					if( featureAttributesMap1 == null )
					{
						return false;
					}
					// Name and sName are written first; a failure returns at once, and any
					// attribute already changed stays changed in the document.
					if ( SetFeatureAttribute( featureAttributesMap1,
												fa.bxr("", 63106),
												FeatureCode.GetCodeName() ) == false
						 || SetFeatureAttribute( featureAttributesMap1, fa.bxr("", 60778),
												FeatureCode.m_Properties.sName ) == false )
					{
						return false;
					}

					// An unknown control code type writes no type attribute and returns success,
					// so any type attribute already on the node stays as it was.
					if( FeatureCode.m_eControlCodeType == FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_UNKNOWN )
						return true;

					// The tag is found by casting the type to int and indexing the static table,
					// which relies on each type's position in that table equalling its integer
					// value.
					if( SetFeatureAttribute( featureAttributesMap1, fa.bxr("", 63381), m_ControlCodeTypes[ (int)FeatureCode.m_eControlCodeType].Tag
												) == false ) return false;
					
					break;
				case FXLFILE_FEATURE.FXL_FEATURE_POINT:
					if( FeatureCode.m_FXLSource == null )
					{
						// If a node was not available before then need to create the node and add node as child
						// to base heirarchy node else create only child node.
						XmlNode root_node;
						if( ( root_node = m_FxlFile.m_FxlDOC.SelectSingleNode( fa.bxr("", 59841),
							m_FxlFile.m_nsManager )) == null ) return false;

						XmlNode code_table_node;
						if( ( code_table_node = GetOrCreateChildNode( root_node, fa.bxr("", 58880),
								fa.bxr("", 61722), m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						if( ( newNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 60085),
								m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						code_table_node.AppendChild(newNode );
						FeatureCode.m_FXLSource = newNode;
					}
					
					//Now modify/add all the mandatory attributes
					XmlNamedNodeMap featureAttributesMap = FeatureCode.m_FXLSource.Attributes;
					if( featureAttributesMap == null )
					{
						return false;
					}
					// Point codes write name, sName, surface flag and category, but no colour. The
					// || chain stops at the first failed write, so later attributes may keep old
					// values while earlier ones are already updated.
					if ( ( SetFeatureAttribute( featureAttributesMap,
												fa.bxr("", 63106),
												FeatureCode.GetCodeName() ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap, fa.bxr("", 58613),
												( string.IsNullOrEmpty( FeatureCode.m_Properties.sName ) ? "" : FeatureCode.m_Properties.sName ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap, fa.bxr("", 59164),
												( FeatureCode.IsCodeInSurface() ? fa.bxr("", 61170) : fa.bxr("", 62618) ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap, fa.bxr("", 63271),
												( string.IsNullOrEmpty( FeatureCode.m_Properties.sCategory ) ? "" : FeatureCode.m_Properties.sCategory ) )
						 													== false ) )
					{
						return false;
					}
					break;
				case FXLFILE_FEATURE.FXL_FEATURE_LINE:
					// Line codes take the same create-or-reuse path as points and share the same
					// table node; only the element name differs.
					if( FeatureCode.m_FXLSource == null )
					{
						// If a node was not available before then need to create the node and add node as child
						// to base heirarchy node else create only child node.
						XmlNode root_node;
						if( ( root_node = m_FxlFile.m_FxlDOC.SelectSingleNode( fa.bxr("", 59841),
							m_FxlFile.m_nsManager )) == null ) return false;

						XmlNode code_table_node;
						if( ( code_table_node = GetOrCreateChildNode( root_node, fa.bxr("", 58880),
								fa.bxr("", 61722), m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						if( ( newNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 57922),
								m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
						code_table_node.AppendChild( newNode );
						FeatureCode.m_FXLSource = newNode;
					}
					
					//Now modify/add all the mandatory attributes
					XmlNamedNodeMap featureAttributesMap2 = FeatureCode.m_FXLSource.Attributes;
					if( featureAttributesMap2 == null )
					{
						return false;
					}
					// A missing line style scale is written as 1, so a code loaded without that
					// attribute gains an explicit 1 on its next sync; the text layout of the
					// number comes from the format string.
					string doubleString = String.Format( fa.bxr("", 62409), ( Brimeto.Notelib.NLConstants.IsMissingValue( FeatureCode.m_Properties.dLineStyleScale )
																		? 1
																		: FeatureCode.m_Properties.dLineStyleScale )
														 );
					// Line codes also write colour, direction, breakline and both line style
					// names, and the colour passes through GetFeatureColourString, which drops the
					// top byte; as for points, the first failed write stops the chain.
					if( ( SetFeatureAttribute( featureAttributesMap2,
												fa.bxr("", 63106),
												FeatureCode.GetCodeName() ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 58613),
												( string.IsNullOrEmpty( FeatureCode.m_Properties.sName ) ? "" : FeatureCode.m_Properties.sName ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 63271),
												( string.IsNullOrEmpty( FeatureCode.m_Properties.sCategory ) ? "" : FeatureCode.m_Properties.sCategory ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 59164),
												( FeatureCode.IsCodeInSurface() ? fa.bxr("", 61170) : fa.bxr("", 62618) ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 61811),
												GetFeatureColourString( FeatureCode.m_Properties.dwColor ) )
						 													== false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 61373),
												( FeatureCode.m_Properties.bReverseDirection
													? fa.bxr("", 61170) : fa.bxr("", 62618) ) ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 59139),
												( FeatureCode.m_Properties.bIsBreakline
													? fa.bxr("", 61170) : fa.bxr("", 62618) ) ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 59829),
												FeatureCode.m_Properties.sFieldLineStyle ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 57718),
												FeatureCode.m_Properties.sLineStyleName ) == false )
						 || ( SetFeatureAttribute( featureAttributesMap2, fa.bxr("", 63538),
												doubleString ) == false ) )
					{
						return false;
					}
					break;
				// Unknown feature types are neither created nor written, and still report success.
				default:
					break;
			}
			return true;
		}

		// Function to replace a given group source xml node at target heirarchy of the FXL file
		// with the one specified in group object
		public bool SyncGroupSourceData( FxlGroup groupToSync )
		{
			XmlNode newNode;
			XmlNamedNodeMap nodeAttributesMap;
			XmlNode heirarchyRoot;
			XmlNode groupTableNode;

			// A null group returns false; every later false means a node could not be found or
			// made.
			if( ( groupToSync != null ) )
			{
				// A group loaded from the document reuses its node; only a new group gets an
				// element, appended under a group table node that is created under the root the
				// first time.
				if( groupToSync.m_FXLSource == null )
				{
					// If a node was not available before then need to create the node and add node as child
					// to base heirarchy node else create only child node.					
					if( ( heirarchyRoot = m_FxlFile.m_FxlDOC.SelectSingleNode( fa.bxr("", 59841),
											m_FxlFile.m_nsManager )) == null ) return false;
					if( ( groupTableNode = GetOrCreateChildNode( heirarchyRoot, fa.bxr("", 58880),
											 		fa.bxr("", 59413), m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
					if( ( newNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 62502),
											m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
					// The new element receives the group name as both its name and its
					// description; the results of these writes are not checked.
					if( ( nodeAttributesMap = newNode.Attributes ) != null )
					{
						SetFeatureAttribute( nodeAttributesMap, fa.bxr("", 58613),
												groupToSync.m_sGroupName );						
						SetFeatureAttribute( nodeAttributesMap, fa.bxr("", 60778),
												groupToSync.m_sGroupName );
					}
					groupTableNode.AppendChild( newNode );
					groupToSync.m_FXLSource = newNode;
				}
				// The member list is rebuilt from scratch: removing the first existing member-list
				// child lets the document then list exactly the group's current codes, in their
				// current order.
				XmlNode groupFeatureCodesNode = groupToSync.m_FXLSource.SelectSingleNode( fa.bxr("", 57439),
															m_FxlFile.m_nsManager );
				if( groupFeatureCodesNode != null )
					groupToSync.m_FXLSource.RemoveChild( groupFeatureCodesNode );

				// A group with no codes ends up with no member-list child at all.
				if( groupToSync.m_GroupFeatureCodes.Count() == 0 )
					return true;

				// Because the old child was just removed, this normally creates a new one; it
				// reuses an existing one only if the node held a second member-list child.
				if( ( groupFeatureCodesNode = GetOrCreateChildNode( groupToSync.m_FXLSource, fa.bxr("", 58880),
										fa.bxr("", 63443), m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;

				for( int index = 0; index < groupToSync.m_GroupFeatureCodes.Count(); index++ )
				{
					XmlNode groupFeatureCodeNode;
					XmlNode groupFeatureCodeLeafNode;
					// Each member becomes a wrapper element holding one leaf element whose text is
					// the code's name; a failed creation returns false, with earlier members
					// already appended.
					if( ( groupFeatureCodeNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 60488),
							m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
					if( ( groupFeatureCodeLeafNode = m_FxlFile.m_FxlDOC.CreateElement( fa.bxr("", 63106),
							m_FxlFile.m_sFXLNameSpace ) ) == null ) return false;
					// A null entry still produces a wrapper with an empty leaf, so positions in
					// the list are preserved.
					if( groupToSync.m_GroupFeatureCodes[index] != null )
						groupFeatureCodeLeafNode.InnerText = groupToSync.m_GroupFeatureCodes[index].GetCodeName();
					groupFeatureCodeNode.AppendChild( groupFeatureCodeLeafNode );
					groupFeatureCodesNode.AppendChild( groupFeatureCodeNode );
				}
				return true;
			}
			return false;
		}

		public string GetFeatureColourString( uint cColor )
		{
			string result;

			// Only the low 24 bits are kept before formatting, so any top byte is dropped:
			// 0xFF112233 becomes 0x112233, which is 1122867, before the format string turns it
			// into text.
			result = String.Format( fa.bxr("", 58768), ( cColor & 0x00FFFFFFu ) );
			return( result );
		}
		
		// Function to add feature codes in FXL file to categray groups by replacing category names were by default
		// group names in case of pre v4 codelist files
		public FXLFILE_ERRORS LoadCategoryAsGroups()
		{
            FXLFILE_ERRORS errorCode = FXLFILE_ERRORS.FXLFILE_NoError;

            // With no loaded codes there is nothing to group, and no error is returned.
            if (m_FxlFile.m_CodeLists.Count() <= 0)
            {
                return errorCode;
            }

            // Codes are visited in list order, so groups are created in the order their category
            // first appears: categories A, B, A give two groups, with A holding the first and
            // third codes.
            for (int codeIndex = 0; codeIndex < m_FxlFile.m_CodeLists.Count(); codeIndex++)
            {
                int groupIndex = 0;
                // The lookup searches m_CategoryGroupList by category name; a negative index means
                // no such group yet, and any other index is used directly as a position in that
                // list.
                if ((groupIndex = m_FxlFile.FindCategoryGroupIndexByName(
                                                            m_FxlFile.m_CodeLists[codeIndex].m_Properties.sCategory)) < 0)
                {
                    // A new category group is named after the category and starts with the current
                    // code; these groups live in m_CategoryGroupList, apart from the explicit
                    // groups in m_GroupLists.
                    FxlGroup NewGroup = new FxlGroup(m_FxlFile.m_CodeLists[codeIndex].m_Properties.sCategory);
                    if (NewGroup != null)
                    {
                        NewGroup.AddGroupFeatureCode(m_FxlFile.m_CodeLists[codeIndex]);
                        m_FxlFile.m_CategoryGroupList.Add(NewGroup);
                    }
                }
                else m_FxlFile.m_CategoryGroupList[groupIndex].AddGroupFeatureCode(m_FxlFile.m_CodeLists[codeIndex]);
            }
            // Always returns no error, since the loop has no failure path of its own.
            return errorCode;
		}

	}
}
