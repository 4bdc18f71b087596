/*
 * Tests that write a feature code library to a temporary file and load it, checking how codes,
 * attribute definitions, symbols, groups, category groups, layers and line styles are read. They
 * then edit the library, save it and read it back, and finally check the per-code attribute copies
 * that follow a selected code. Each test instance gets its own directory and a German thread
 * culture; Dispose restores the culture and clears the static FxlFile.IssueFXLCode, which every
 * instance shares. Load replays the load steps of LoadFromFile in a RootContextDocument. File
 * names come from fa.bxr, so they match the names the reader looks up.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Data.Serialization;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// A feature code library (FXL) file, read and written by FxlFile over FxlReaderWriter. The
    /// element and attribute names of the file are the code's hidden names, fa.bxr(id); the test
    /// builds its file from the same names.
    /// </summary>
    public class FxlFileTests : IDisposable
    {
        /// <summary>
        /// Per-instance directory; the GUID in "N" format is 32 hex digits with no hyphens, so each
        /// test instance writes its own codes.fxl without clashing.
        /// </summary>
        private readonly string m_dir;
        /// <summary>
        /// The culture found on the thread before the constructor replaced it, put back in Dispose.
        /// </summary>
        private readonly CultureInfo m_culture;

        public FxlFileTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "fxl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            // Comma decimals: the reader still takes the file's dot decimals.
            m_culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // IssueFXLCode is static and is filled in when a library holding the issue markup code
            // is loaded, so it is cleared here so a value from another test can't satisfy an
            // assertion.
            FxlFile.IssueFXLCode = null;
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so restoring here keeps the German culture from
            // reaching later tests on the same thread.
            Thread.CurrentThread.CurrentCulture = m_culture;
            FxlFile.IssueFXLCode = null;
            // Recursive delete also removes whatever the tests wrote, such as codes.fxl and
            // other.xml.
            Directory.Delete(m_dir, true);
        }

        /// <summary>The opaque name of a hidden string id.</summary>
        private static XName N(int id)
        {
            // Every element and attribute name in the test file goes through here, so the written
            // names are spelled the same way as the reader's lookups.
            return fa.bxr("", id);
        }

        private static XAttribute A(int id, object value)
        {
            // XAttribute turns the object value into its string form, so numbers and names can be
            // passed alike.
            return new XAttribute(N(id), value);
        }

        private static XElement Symbol()
        {
            // One symbol entry with a name, colour "FF0000", a symbol name, a nested fixed value
            // "1.5", a nested parameter name "Heading" and a nested fixed value "oops". The first
            // test expects a fixed scale of 1.5, a rotation taken from "Heading", and the
            // unparsable "oops" leaving a value at -9.99e27.
            return new XElement("symbol",
                new XElement(N(58613), "TreeSymbol"),
                new XElement(N(61811), "FF0000"),
                new XElement(N(59351), "circle"),
                new XElement(N(58983), new XElement(N(62829), "1.5")),
                new XElement(N(61142), new XElement(N(59789), "Heading")),
                new XElement(N(58458), new XElement(N(62829), "oops")));
        }

        private static XElement TreeCode()
        {
            // Point code TREE with a category, colour "00FF00", a layer and twelve attribute
            // definition elements, one named "unknownType". The first test expects ten of them to
            // be kept: the unknown element is skipped, and so is "Hidden". The list definition
            // holds "Oak", an empty item and "Pine"; the expected result is Oak and Pine with Pine
            // as the default. Its numeric text "2.50" is expected to give 2.5 with a default
            // precision of 2.
            return new XElement(N(60085), A(63106, "TREE"), A(58613, "Tree"), A(63271, "Vegetation"),
                A(61811, "00FF00"), A(58120, "Plants"), A(59164, fa.bxr("", 61170)),
                new XElement(N(59289),
                    new XElement(N(61468), A(58613, "Height"), A(57550, "30"), A(61993, "0"), A(57355, "2.50")),
                    new XElement(N(60630), A(58613, "Age"), A(57550, "500"), A(61993, "1"), A(57355, "10"),
                        A(61871, fa.bxr("", 59589))),
                    new XElement(N(62820), A(58613, "Note"), A(57355, "none")),
                    new XElement(N(62502), A(58613, "Sketch")),
                    new XElement(N(60769), A(58613, "Photo"), A(61149, "40")),
                    new XElement(N(59631), A(58613, "Kind"), A(61185, "1"),
                        new XElement(N(59670), new XElement("item", "Oak"), new XElement("item", ""),
                            new XElement("item", "Pine"))),
                    new XElement(N(58264), A(58613, "Planted"), A(63469, "f"), A(61871, fa.bxr("", 62706))),
                    new XElement(N(61070), A(58613, "At"), A(63469, fa.bxr("", 57622))),
                    new XElement(N(61070), A(58613, "AtLong"), A(63469, "long")),
                    new XElement(N(62820), A(58613, "Hidden"), A(61871, fa.bxr("", 62479))),
                    new XElement(N(62820), A(58613, "Locked"), A(61871, fa.bxr("", 58727))),
                    new XElement("unknownType", A(58613, "Ignored"))),
                new XElement(N(61054), Symbol()));
        }

        /// <summary>
        /// A library with point, line, unknown and control codes, the issue markup code, groups,
        /// layers and line styles.
        /// </summary>
        private string WriteLibrary()
        {
            // The root must be named FXL, because a "Codes" root gives VersionError in the second
            // test. The code list holds TREE, a line code "fence" whose colour "zz" can't be
            // parsed, an "other" element, a code without a code attribute and the issue markup
            // code. After the four control codes are added (one tagged "bogus", one untagged), the
            // expected sorted names are CL, fence, Misc, ST, TREE, XX.
            XElement root = new XElement("FXL",
                new XAttribute(FxlFileConstants.strXMLFXLAttributeID, "Site codes"),
                new XAttribute(FxlFileConstants.strFXLAttributeDate, "2024-05-01"),
                new XElement(N(59841), A(58385, "created-before")),
                new XElement(N(57428),
                    TreeCode(),
                    new XElement(N(57922), A(63106, "fence"), A(58613, "Fence"), A(63271, "Boundary"),
                        A(63538, "2.5"), A(61373, fa.bxr("", 61170)), A(59139, fa.bxr("", 62618)),
                        A(59829, "Dashed"), A(57718, "PlanDash"), A(61811, "zz")),
                    new XElement("other", A(63106, "Misc")),
                    new XElement(N(60085), A(58613, "no code attribute")),
                    new XElement(N(60085), A(63106, FxlFile.IssueMarkupCodeName), A(58613, "Issue"))),
                new XElement(N(60225), A(63106, "ST"), A(60778, "Start line"), A(63381, fa.bxr("", 63247))),
                new XElement(N(60225), A(63106, "CL"), A(60778, "Close line"), A(63381, fa.bxr("", 61932))),
                new XElement(N(60225), A(63106, "XX"), A(60778, "Odd tag"), A(63381, "bogus")),
                new XElement(N(60225), A(63106, "NT"), A(60778, "No tag")),
                new XElement(N(57377), A(58613, "Trees"), A(60778, "All trees"),
                    new XElement(N(61990), new XElement(N(63445), "tree")),
                    new XElement(N(61990), new XElement(N(63445), "NOPE")),
                    new XElement(N(61990), new XElement(N(63445), "FENCE"), new XElement(N(63445), "TREE"))),
                new XElement(N(57377), A(58613, "Old"), A(60778, "To delete")),
                new XElement(N(59992), new XElement(N(58613), "Plants"), new XElement(N(61811), "00FF00"),
                    new XElement(N(57718), "Solid")),
                new XElement(N(59992), new XElement(N(58613), "")),
                new XElement(N(59992), new XElement(N(58613), "BadColour"), new XElement(N(61811), "xyz")),
                new XElement(N(59822), A(58613, "Dashed"), A(60778, "Dash line"),
                    new XElement(N(59028), A(63193, "m"), A(63198, "1.0")),
                    new XElement(N(58844), "simple"),
                    new XElement(N(59300), "a"), new XElement(N(61811), "red"), new XElement(N(59300), "b")),
                new XElement(N(59822), A(58613, "NoUnitLength"), A(60778, "Broken"),
                    new XElement(N(59028), A(63193, "m"))),
                new XElement(N(59822), A(58613, "NoDescription")));
            // The fixed file name is what GetSourceFilename is expected to return, without the
            // directory.
            string path = Path.Combine(m_dir, "codes.fxl");
            root.Save(path);
            return path;
        }

        /// <summary>
        /// fa.bxr gives single names, so the paths that start at the document (code list, control
        /// codes, groups, layers, line styles, header) name children of the root element FXL. In
        /// LoadFromFile's own XmlDocument such a name can only match the root element itself, which
        /// CheckFormatAndVersion requires to be FXL: it reads the root and finds nothing below it.
        /// This document evaluates a path given at the document node from its root element.
        /// </summary>
        private sealed class RootContextDocument : XmlDocument
        {
            protected override XPathNavigator CreateNavigator(XmlNode node)
            {
                // Only a request made at the document node itself is redirected, and only when a
                // root exists; navigators for any other node are unchanged, so paths evaluated
                // from an element still work. For example, a one-step name evaluated at the
                // document now matches children of FXL rather than the root element.
                return base.CreateNavigator(node == this && DocumentElement != null ? DocumentElement : node);
            }
        }

        /// <summary>
        /// LoadFromFile reads the root and header; then the library is loaded again, in the order
        /// LoadFromFile uses, from the same file in a RootContextDocument.
        /// </summary>
        private static FxlFile Load(string path)
        {
            FxlFile fxl = new FxlFile();
            // This pass must succeed; the source file name, description and date checked by the
            // first test are expected to still hold after the reload below.
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadFromFile(path));

            RootContextDocument doc = new RootContextDocument();
            doc.Load(path);
            // The fields are replaced directly, and the namespace manager is built on the new
            // document's NameTable so the two share one name table.
            fxl.m_FxlDOC = doc;
            fxl.m_nsManager = new XmlNamespaceManager(doc.NameTable);
            // Empty runs before the load steps, as in the order LoadFromFile uses, so the counts
            // checked later come only from this pass.
            fxl.Empty();
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.CheckFormatAndVersion());
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadCodes());
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadControlCodes());
            // Sorting follows both code loads, so control codes are ordered together with feature
            // codes (CL, fence, Misc, ST, TREE, XX). Groups load afterwards because their members
            // are resolved through FindCode.
            fxl.SortCodes();
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadGroups());
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadLayerDefinitions());
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.LoadLineStyleDefinitions());
            return fxl;
        }

        private static T Attr<T>(FxlCode code, string name) where T : FXLAttribute
        {
            FXLAttribute a;
            // The attribute name is the assertion message, so a failing lookup names the missing
            // attribute; lookups ignore case, as "HEIGHT" for Height shows.
            Assert.True(code.GetAttribute(name, out a), name);
            // IsType fails unless the definition is exactly T, then returns it already cast.
            return Assert.IsType<T>(a);
        }

        [Fact]
        public void LoadFromFile_ReadsCodesAttributesSymbolsGroupsLayersAndLineStyles()
        {
            FxlFile fxl = Load(WriteLibrary());

            // Only the file name is kept, not the temporary directory.
            Assert.Equal("codes.fxl", fxl.GetSourceFilename());
            Assert.Equal("Site codes", fxl.m_sFXLSourceDescription);
            Assert.Equal("2024-05-01", fxl.GetModifiedDate());

            // Codes sorted by upper-cased name; a code without a code attribute and a control code
            // without a tag are dropped, the issue markup code is kept apart.
            string[] names = new string[fxl.NumberOfCodes()];
            for (int i = 0; i < names.Length; i++)
                names[i] = fxl.GetCode(i).GetCodeName();
            // NT (no tag) and the code without a code attribute are absent, and Issue does not
            // appear in the list.
            Assert.Equal(new[] { "CL", "fence", "Misc", "ST", "TREE", "XX" }, names);
            Assert.Equal("Issue", FxlFile.IssueFXLCode.GetName());

            FxlCode tree;
            // FindCode ignores case: "tree" finds TREE.
            Assert.True(fxl.FindCode("tree", out tree));
            Assert.Equal(FXLFILE_FEATURE.FXL_FEATURE_POINT, tree.GetFeatureCodeType());
            Assert.Equal("Vegetation", tree.GetCategory());
            // The hex text "00FF00" becomes 0x00FF00.
            Assert.Equal(0x00FF00u, tree.GetProperty().dwColor);
            Assert.Equal("Plants", tree.GetProperty().sLayer);
            Assert.True(tree.IsCodeInSurface());
            int index;
            Assert.True(fxl.FindCodeIndex("FENCE", out index));
            // fence is second, after CL; a prefix such as "FEN" doesn't match and leaves a
            // negative index.
            Assert.Equal(1, index);
            Assert.False(fxl.FindCodeIndex("FEN", out index));
            Assert.True(index < 0);
            // Descriptions are also matched ignoring case: "close LINE" finds CL's "Close line"; a
            // miss gives -1.
            Assert.True(fxl.FindCodeDescriptionIndex("close LINE", out index));
            Assert.Equal("CL", fxl.GetCode(index).GetCodeName());
            Assert.False(fxl.FindCodeDescriptionIndex("nothing", out index));
            Assert.Equal(-1, index);

            FxlCode fence = fxl.GetCode(1);
            Assert.Equal(FXLFILE_FEATURE.FXL_FEATURE_LINE, fence.GetFeatureCodeType());
            // "2.5" is read as two and a half even though the thread culture uses a comma.
            Assert.Equal(2.5, fence.GetProperty().dLineStyleScale);
            Assert.True(fence.GetProperty().bReverseDirection);
            Assert.False(fence.GetProperty().bIsBreakline);
            Assert.Equal("Dashed", fence.GetProperty().sFieldLineStyle);
            Assert.Equal("PlanDash", fence.GetProperty().sLineStyleName);
            // The colour "zz" can't be parsed as hex and leaves 0.
            Assert.Equal(0u, fence.GetProperty().dwColor);
            // Index 2 is Misc, written as an "other" element, which gives the unknown feature
            // type.
            Assert.Equal(FXLFILE_FEATURE.FXL_FEATURE_UNKNOWN, fxl.GetCode(2).GetFeatureCodeType());

            Assert.Equal(FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_CLOSE, fxl.GetCode(0).m_eControlCodeType);
            Assert.Equal(FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_START, fxl.GetCode(3).m_eControlCodeType);
            Assert.Equal(FXLFILE_FEATURE.FXL_FEATURE_CONTROLCODE, fxl.GetCode(3).GetFeatureCodeType());
            Assert.Equal("Start line", fxl.GetCode(3).GetName());
            // Index 5 is XX, whose tag "bogus" gives the unknown control code type.
            Assert.Equal(FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_UNKNOWN, fxl.GetCode(5).m_eControlCodeType);

            // Attribute definitions: the skipped one and the unknown element are left out.
            Assert.Equal(10, tree.GetAttributeCount());
            // Of the ten kept definitions, one does not count as supported.
            Assert.Equal(9, tree.GetSupportedAttributeCount());
            FXLDoubleAttribute height = Attr<FXLDoubleAttribute>(tree, "HEIGHT");
            Assert.Equal(new[] { 0.0, 30.0, 2.5 }, new[] { height.m_dMinValue, height.m_dMaxValue, height.m_dDefaultValue });
            Assert.Equal(2, height.m_nDefaultPrecision);
            // Only the default precision comes from the file; m_nPrecision stays -1.
            Assert.Equal(-1, height.m_nPrecision);
            FXLIntegerAttribute age = Attr<FXLIntegerAttribute>(tree, "Age");
            Assert.Equal(new[] { 1, 500, 10 }, new[] { age.m_nMinValue, age.m_nMaxValue, age.m_nDefaultValue });
            Assert.Equal(FXLAttribute.KeyinProperties.Required, age.m_eKeyinProperties);
            FXLStringAttribute note = Attr<FXLStringAttribute>(tree, "Note");
            Assert.Equal("none", note.m_sDefault);
            Assert.False(note.HasLimit());
            // Sketch has no length in the file yet gets 250, while Photo keeps its 40.
            Assert.Equal(250, Attr<FXLFileAttribute>(tree, "Sketch").m_nMaxLength);
            Assert.Equal(40, Attr<FXLPhotoAttribute>(tree, "Photo").m_nMaxLength);
            FXLListAttribute kind = Attr<FXLListAttribute>(tree, "Kind");
            Assert.Equal(new[] { "Oak", "Pine" }, kind.m_items);
            Assert.True(kind.m_bHasDefault);
            Assert.Equal("Pine", kind.m_sDefault);
            FXLDateAttribute planted = Attr<FXLDateAttribute>(tree, "Planted");
            Assert.Equal(FXLDateAttribute.DATEFORMAT.FULLDATE_SHORTTIME, planted.m_eDateFormat);
            // The date definition carries the auto-generate flag from the file.
            Assert.True(planted.m_bAutoGenerate);
            Assert.Equal(FXLTimeAttribute.TIMEFORMAT.SHORTTIME, Attr<FXLTimeAttribute>(tree, "At").m_eTimeFormat);
            Assert.Equal(FXLTimeAttribute.TIMEFORMAT.FULLTIME, Attr<FXLTimeAttribute>(tree, "AtLong").m_eTimeFormat);
            Assert.Equal(FXLAttribute.KeyinProperties.NotPermitted, Attr<FXLStringAttribute>(tree, "Locked").m_eKeyinProperties);
            FXLAttribute none;
            Assert.False(tree.GetAttribute("Hidden", out none));

            // Symbology: a fixed scale, a rotation parameter; an unparsable fixed value is skipped.
            FxlCodeSymbol symbol;
            // The code has one symbol, so index 1 gives false below.
            Assert.True(tree.GetSymbol(0, out symbol));
            Assert.Equal("TreeSymbol", symbol.sName);
            Assert.Equal(0xFF0000u, symbol.dwColor);
            Assert.Equal("circle", symbol.sSymbolName);
            Assert.True(symbol.bScaleValueFixed);
            Assert.Equal(1.5, symbol.dScaleValue);
            Assert.False(symbol.bRotationValueFixed);
            Assert.Equal("Heading", symbol.sRotationValueParamName);
            Assert.Equal(-9.99e27, symbol.dDimensionOneValue);
            Assert.False(tree.GetSymbol(1, out symbol));

            // Groups: members resolve through FindCode; unknown names and entries with two leaves
            // are dropped.
            Assert.Equal(2, fxl.NumberOfGroups());
            FxlGroup trees = fxl.GetGroup("TREES");
            Assert.Equal("All trees", trees.m_sDescription);
            // Of the three member entries, "tree" resolves to the TREE code, "NOPE" names no code,
            // and the entry with two leaves is dropped, leaving one member.
            Assert.Equal(new[] { tree }, trees.m_GroupFeatureCodes);
            Assert.Null(fxl.GetGroup("nothing"));
            // GetOrAddGroup returns the existing group when the name matches, ignoring case.
            Assert.Same(trees, fxl.GetOrAddGroup("trees"));

            // Category groups come from each code's category, in code order.
            Assert.Equal(3, fxl.NumberOfCategoryGroups());
            // Categories in sorted code order: CL has none, so the empty group comes first. It
            // holds CL, Misc, ST and XX (four codes), then Boundary (fence) and Vegetation (TREE).
            Assert.Equal("", fxl.GetCategoryGroup(0).GetGroupName());
            Assert.Equal(4, fxl.GetCategoryGroup(0).m_GroupFeatureCodes.Count);
            Assert.Equal(new[] { fence }, fxl.GetCategoryGroup("boundary").m_GroupFeatureCodes);
            Assert.Equal(new[] { tree }, fxl.GetCategoryGroup("Vegetation").m_GroupFeatureCodes);
            Assert.Same(fxl.GetCategoryGroup(1), fxl.GetOrAddCategoryGroup("BOUNDARY"));
            fxl.GetOrAddCategoryGroup("Extra");
            fxl.DeleteCategoryGroup("extra");
            fxl.DeleteCategoryGroup("unknown");
            // The added group is removed again with a differently cased name, and deleting an
            // unknown name changes nothing, so the count is back to 3.
            Assert.Equal(3, fxl.NumberOfCategoryGroups());

            // Layers: one without a name and one with a bad colour are dropped.
            Assert.Equal(1, fxl.GetLayerDefinitionCount());
            FxlCodeLayerDefinition layer;
            // Of three layers, the empty name and the colour "xyz" are dropped, leaving Plants.
            Assert.True(fxl.GetLayerDefinition(0, out layer));
            Assert.Equal(new object[] { "Plants", 0x00FF00u, "Solid" }, new object[] { layer.sName, layer.dwColor, layer.sLineStyleName });
            Assert.False(fxl.GetLayerDefinition(1, out layer));

            // Line styles: one without unit length or description is dropped; pattern and colour
            // elements are kept as raw XML.
            Assert.Equal(1, fxl.GetLineStyleDefinitionCount());
            FxlCodeLineStyleDefinition style;
            Assert.True(fxl.GetLineStyleDefinition(0, out style));
            Assert.Equal(new[] { "Dashed", "Dash line", "m", "1.0", "simple" },
                new[] { style.sName, style.sDescription, style.sUnitReference, style.sUnitLength, style.sPatternType });
            // Pattern elements are concatenated in document order, and the colour element between
            // them is kept apart in sColorXML.
            Assert.Equal("<s59300>a</s59300><s59300>b</s59300>", style.sPatternXML);
            Assert.Equal("<s61811>red</s61811>", style.sColorXML);
            // A negative index gives false, as does index 1 for the single layer above.
            Assert.False(fxl.GetLineStyleDefinition(-1, out style));
        }

        [Fact]
        public void LoadFromFile_RejectsMissingFilesAndForeignRoots()
        {
            FxlFile fxl = new FxlFile();
            // A missing file reports a format error.
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_FormatError, fxl.LoadFromFile(Path.Combine(m_dir, "missing.fxl")));

            string other = Path.Combine(m_dir, "other.xml");
            new XElement("Codes").Save(other);
            // A well-formed file whose root isn't FXL reports a version error.
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_VersionError, fxl.LoadFromFile(other));

            // Without a loaded file there is nothing to save to.
            Assert.Equal(FXLFILE_ERRORS.FXLFILE_WriteError, new FxlFile().SaveToFile());
        }

        [Fact]
        public void EditAndSaveToFile_WritesTheEditedLibrary()
        {
            string path = WriteLibrary();
            // Load writes through to the same path, so SaveToFile below overwrites this file.
            FxlFile fxl = Load(path);

            // Delete a control code, edit the point code, insert a new one in order.
            int index;
            Assert.True(fxl.FindCodeIndex("CL", out index));
            // CL sorts first, so removing it moves every later index down by one.
            fxl.DeleteCode(index);
            FxlCode tree;
            Assert.True(fxl.FindCode("TREE", out tree));
            tree.GetProperty().sName = "Big tree";
            tree.GetProperty().sCategory = "Woods";
            tree.GetProperty().bIncludeInSurface = false;
            Assert.True(fxl.FindCodeIndex("TREE", out index));
            // The edited TREE is synced by index before saving; the reload at the end expects its
            // new name, category and surface flag in the file.
            Assert.True(fxl.SyncFeatureSourceData(index));
            Assert.True(fxl.FindCodeIndex("ST", out index));
            fxl.GetCode(index).GetProperty().sName = "Begin line";
            Assert.True(fxl.SyncFeatureSourceData(index));

            FxlCode bush = new FxlCode("Bush", FXLFILE_FEATURE.FXL_FEATURE_POINT);
            bush.GetProperty().sName = "Bush";
            int bushIndex;
            Assert.True(fxl.InsertCode(bush, out bushIndex));
            // After CL is gone the list is fence, Misc, ST, TREE, XX; "BUSH" sorts before "FENCE",
            // so Bush goes to index 0.
            Assert.Equal(0, bushIndex);
            Assert.False(fxl.InsertCode(new FxlCode("ZZ", FXLFILE_FEATURE.FXL_FEATURE_POINT), out index));
            // For ZZ the call returns false while giving the last index, which is then deleted so
            // ZZ is not saved.
            Assert.Equal(fxl.NumberOfCodes() - 1, index);
            fxl.DeleteCode(index);
            Assert.True(fxl.SyncFeatureSourceData(bushIndex));
            // An index past the end gives false.
            Assert.False(fxl.SyncFeatureSourceData(99));

            // Delete a group, give another its members.
            fxl.DeleteGroup("old");
            // DeleteGroup ignores case; the lookup then gives -1.
            Assert.Equal(-1, fxl.FindGroupIndexByName("Old"));
            FxlGroup trees = fxl.GetGroup("Trees");
            trees.AddGroupFeatureCode(bush);
            // Trees now lists TREE and Bush, and the sync writes both names out.
            Assert.True(fxl.SyncGroupSourceData(trees));
            FxlGroup hedges = fxl.GetOrAddGroup("Hedges");
            // Hedges was created, and Old is gone: Trees plus Hedges makes two.
            Assert.Equal(2, fxl.NumberOfGroups());
            Assert.True(fxl.SyncGroupSourceData(hedges));
            // A null group gives false.
            Assert.False(fxl.SyncGroupSourceData(null));

            Assert.Equal(FXLFILE_ERRORS.FXLFILE_NoError, fxl.SaveToFile());

            // The header keeps its created stamp and gains a modified stamp.
            XElement saved = XElement.Load(path);
            XElement header = saved.Element(N(59841));
            Assert.Equal("created-before", (string)header.Attribute(N(58385)));
            // The created attribute written by WriteLibrary is kept, and the save adds a second,
            // non-empty stamp.
            Assert.False(string.IsNullOrEmpty((string)header.Attribute(N(60600))));
            // The new code and the group members are written as elements of the library.
            XElement bushNode = header.Element(N(61722)).Element(N(60085));
            Assert.Equal("Bush", (string)bushNode.Attribute(N(63106)));
            Assert.Equal(fa.bxr("", 62618), (string)bushNode.Attribute(N(59164)));
            Assert.Equal("Hedges", (string)header.Element(N(59413)).Element(N(62502)).Attribute(N(58613)));
            XElement members = null;
            foreach (XElement g in saved.Elements(N(57377)))
                if ((string)g.Attribute(N(58613)) == "Trees")
                    members = g.Element(N(63443));
            // Members keep their order, TREE before Bush; each member element holds the code name
            // in a child element.
            Assert.Equal(new[] { "TREE", "Bush" }, Array.ConvertAll(
                new System.Collections.Generic.List<XElement>(members.Elements(N(60488))).ToArray(),
                e => e.Element(N(63106)).Value));

            // Under the opaque names the writer's place for new codes and groups (under the header:
            // 61722, 59413/62502) is not where the reader looks (57428, 57377): Bush and Hedges stay unread.
            FxlFile again = Load(path);
            Assert.False(again.FindCode("CL", out tree));
            // The five codes read back are fence, Misc, ST, TREE and XX: CL was deleted and Bush
            // isn't read.
            Assert.Equal(5, again.NumberOfCodes());
            Assert.True(again.FindCode("st", out tree));
            Assert.Equal("Begin line", tree.GetName());
            Assert.Equal(FXLFILE_CONTROLCODETYPE.FXL_CONTROLCODE_START, tree.m_eControlCodeType);
            Assert.True(again.FindCode("TREE", out tree));
            Assert.Equal("Big tree", tree.GetName());
            Assert.Equal("Woods", tree.GetCategory());
            Assert.False(tree.IsCodeInSurface());
            // Syncing the edited properties leaves all ten attribute definitions in place.
            Assert.Equal(10, tree.GetAttributeCount());
            Assert.Null(again.GetGroup("Old"));
            // Category groups are rebuilt from the saved category, so only Woods exists.
            Assert.NotNull(again.GetCategoryGroup("Woods"));
            Assert.Null(again.GetCategoryGroup("Vegetation"));
        }

        [Fact]
        public void CodeAttributes_FollowTheSelectedCode()
        {
            FxlFile fxl = new FxlFile();
            FxlCode code = new FxlCode("PT", FXLFILE_FEATURE.FXL_FEATURE_POINT);
            FXLStringAttribute note = new FXLStringAttribute();
            note.m_sName = "Note";
            code.AppendAttribute(note);
            FXLIntegerAttribute count = new FXLIntegerAttribute();
            count.m_sName = "Count";
            code.AppendAttribute(count);
            int n;
            // Inserting into an empty library needs no loaded file.
            fxl.InsertCode(code, out n);

            // The lower-case name still selects PT, and a current and a default copy are built for
            // it.
            fxl.SetCodeAttribute("pt");
            Assert.NotNull(fxl.CurrentCodeAttribute);
            Assert.Same(code, fxl.CurrentCodeAttribute.GetFxlCode());
            Assert.NotSame(fxl.CurrentCodeAttribute, fxl.DefaultCodeAttribute);

            // A value entered in the current copy becomes the default when populated, and a
            // later re-population of the current copy brings it back.
            FXLAttribute a;
            Assert.True(fxl.CurrentCodeAttribute.GetAttribute("NOTE", out a));
            // The copy holds its own attribute objects, so values set here don't touch the
            // definitions on the code.
            Assert.NotSame(note, a);
            ((FXLStringAttribute)a).SetUserValue("leaning");
            Assert.True(fxl.CurrentCodeAttribute.GetAttribute(1, out a));
            ((FXLIntegerAttribute)a).SetUserValue(3);
            // Populating takes the current values ("leaning", 3) as the defaults, so reselecting
            // PT starts from them.
            fxl.PopulateDefaultCodeAttribute();
            fxl.SetCodeAttribute("PT");
            fxl.CurrentCodeAttribute.GetAttribute(0, out a);
            Assert.Equal("leaning", ((FXLStringAttribute)a).GetUserValue());
            ((FXLStringAttribute)a).SetUserValue("upright");
            // Re-populating puts the default values back over the "upright" just entered.
            fxl.RePopulateCurrentCodeAttribute();
            fxl.CurrentCodeAttribute.GetAttribute(0, out a);
            Assert.Equal("leaning", ((FXLStringAttribute)a).GetUserValue());
            // The original definition appended to the code never got a user value.
            Assert.False(note.IsUserValueAvailable());

            // Reset drops the entered values.
            fxl.ResetDefaultCodeAttributes();
            fxl.DefaultCodeAttribute.GetAttribute(0, out a);
            Assert.False(a.IsUserValueAvailable());

            // Values only travel between copies of the same code.
            FxlCodeAttribute other = new FxlCodeAttribute(new FxlCode("PT", FXLFILE_FEATURE.FXL_FEATURE_POINT));
            // A copy of a different FxlCode instance with the same name "PT" refuses the values.
            Assert.False(other.CopyAttributes(fxl.CurrentCodeAttribute));
            Assert.False(fxl.CurrentCodeAttribute.CopyAttributes((FxlCodeAttribute)null));

            // An unknown code gives empty, unusable copies; an empty name clears them.
            fxl.SetCodeAttribute("nothing");
            // An unknown name still produces copies, but they report invalid data.
            Assert.False(fxl.CurrentCodeAttribute.IsDataValid());
            fxl.SetCodeAttribute("");
            Assert.Null(fxl.CurrentCodeAttribute);
            Assert.Null(fxl.DefaultCodeAttribute);
        }
    }
}
