using System;
using System.Windows.Forms;
using System.IO;
using ZenlaNia.Controls;
using System.Xml;

namespace ZenlaNia.Controls.WordProcessor
{
    internal partial class CXml : COp
    {
        internal const int MaxArgStrings = 30;
        internal bool TxmlSearched = false;
        internal bool XmlFound = false;
        internal string AttrArgs = "";			// full set of attribute arguments as a single string
        internal string[] AttrString = new string[MaxArgStrings];		// individual attribute name strings ([0] is tag)
        internal string[] AttrValue = new string[MaxArgStrings];		// individual attribute value strings
        internal char AttrAssignChar = (char)32;			// character the assigns names and values
        internal char AttrDelim = (char)32;				// character the delimits name-value pairs
        internal int AttrCount = 0;						// number of attribute arguments supplied
        #region CXml - Construcotr
        internal CXml(WordProcessorControl Tern) : base(Tern)
        {
        }
        #endregion CXml - Construcotr

        #region  XmlRead
        internal bool XmlRead(int input, string InFile, byte[] InBuf)
        {
            int len = 0;
            tc.ClsRtf rtf = null;
            tc.StrRtfGroup[] group = null;
            bool detect_result = true;
            int curSect;
            bool paintstate;
            Cursor savcursor = null;
            byte[] zipped;
            // initialize Pict and Obj structures.
            tc.StrRtfPict term = default(tc.StrRtfPict);
            tc.StrRtfPict RtfPict = term.init();
            tc.StrRtfObject RtfObject = default(tc.StrRtfObject);
            bool idFound = false;

            dm("XmlRead");

            // An input of 0 means InFile is a path, so the extension test applies only then;
            // ToLower makes ".DOCX" match too.
            if (input == 0 && InFile.ToLower().IndexOf(".docx") < 0) return false;      // only .docx supported: ClsXlsx or ClsPptx must be used for Excel or Powerpoint files
            if (InBuf != null) len = InBuf.Length;

            // check file type
            zipped = GetXmlFileData(input, InFile, InBuf, len, "word/settings.xml", out idFound);
            if (!idFound) return false;
            zipped = null;

            // initialize RTF-level stuff and the group structures
            int n;
            rtf = e.rtfr.BeginRtfRead(input);
            // keep track of type of RTF input
            rtf.InXml = true;
            rtf.XmlBuf = InBuf;
            rtf.BufLen = len;
            rtf.XmlInFile = InFile;
            // init default formatting groups
            rtf.DocDefaultGroup = -1;
            rtf.SkipNode = "";
            rtf.InnerFile = "";
            rtf.RelFile = "";
            tc.StrListLevel listLevel = default(tc.StrListLevel);
            rtf.pListLevel = listLevel.init();
            if (input == 0) rtf.file = InFile;

            // init variables for RTF information
            rtf.TypeFace = e.TerArg.FontTypeFace;
            rtf.TypeFaceDB = e.TerArg.FontTypeFace;
            rtf.TypeFaceHi = e.TerArg.FontTypeFace;
            rtf.TypeFaceCs = e.TerArg.FontTypeFace;
            rtf.MajorFont.TypeFace = e.TerArg.FontTypeFace;
            rtf.MajorFont.TypeFaceEA = e.TerArg.FontTypeFace;
            rtf.MajorFont.TypeFaceCS = e.TerArg.FontTypeFace;
            rtf.MinorFont.TypeFace = e.TerArg.FontTypeFace;
            rtf.MinorFont.TypeFaceEA = e.TerArg.FontTypeFace;
            rtf.MinorFont.TypeFaceCS = e.TerArg.FontTypeFace;
            if (e.TotalLines == 1 && e.text[0].len <= 1)
                rtf.EmptyDoc = true;

            group = rtf.group = new tc.StrRtfGroup[MAX_RTF_GROUPS];
            n = 0;
            for (; n < MAX_RTF_GROUPS; n++)
            {
                group[n] = default(tc.StrRtfGroup);
                group[n].init();
            }

            // init flags for current group
            e.rtfr.InitRtfBaseGroup(rtf);
            group[0].TypeFace = e.TerArg.FontTypeFace;
            group[0].TypeFaceDB = e.TerArg.FontTypeFace;
            group[0].TypeFaceHi = e.TerArg.FontTypeFace;
            group[0].TypeFaceCs = e.TerArg.FontTypeFace;
            group[0].FontFamily = "nil";
            // InXml was set to true just above, so this is always 20, i.e. 10 points counted in
            // half-points (2 x 10).
            group[0].PointSize2 = rtf.InXml ? 20 : Convert.ToInt32(2F * e.TerArg.PointSize);
            group[0].TextColor = e.TerFont[0].TextColor;
            group[0].TextBkColor = tc.CLR_WHITE;
            group[0].UlineColor = tc.CLR_AUTO;
            group[0].XmlShape.ShapeId = "";

            e.RtfParaFID = e.RtfLastCellX = e.RtfCurCellId = e.RtfCurRowId = 0;
            e.RtfInEquation = false;

            e.RtfParaFrameInfo = new tc.StrRtfParaFrameInfo();

            e.FirstFreeCellId = 0;
            paintstate = e.PaintEnabled;
            // Painting stays off for the whole import and the saved state is put back just before
            // the method returns.
            e.PaintEnabled = false;
            // Stays false if the first ImportRtfData call fails, which routes the end of the
            // method to the branch that only clears InRtfRead.
            detect_result = false;

            InitRtfGroup(rtf, rtf.GroupLevel);

            if (False(e.TerFlags & 512))
            {
                savcursor = e.Cursor;
                e.Cursor = Cursors.WaitCursor;
            }

            // initial call to the right file importer sets up lexer, and gets first 
            // token for reading (ImportRtfData will report an error)

            // only do loop if worthy file type was detected
            if (ImportRtfData(1, ref group[rtf.GroupLevel], null, RtfPict, RtfObject))
            {
                e.UseHtmlAutoSpacing = true;

                rtf.sect = e.TerSect[rtf.InitSect].Copy();     // copy first section
                if (True(e.TerFlags3 & 32768))
                    rtf.sect.IsPortrait = true;

                // set any preset group parameters 
                for (n = 0; n < rtf.GroupLevel; n++)
                {
                    // Levels below the current one take its preset flags, so popping back to a
                    // lower level keeps them.
                    group[n].flags = group[rtf.GroupLevel].flags;
                    group[n].FrmFlags = group[rtf.GroupLevel].FrmFlags;
                    group[n].level = group[rtf.GroupLevel].level;
                    group[n].ParaFrameInfo = group[rtf.GroupLevel].ParaFrameInfo;
                }

                // Text is always read at level 1 or deeper, which leaves group[0] as the base
                // passed to the cleanup call.
                if (rtf.GroupLevel == 0)
                {
                    rtf.GroupLevel++;
                    rtf.group[rtf.GroupLevel] = rtf.group[rtf.GroupLevel - 1].Copy();
                }
                // handle when RTF is being inserted into a pre-existing document
                e.rtfr.SetRtfInitialCell(rtf);

                detect_result = ReadXmlInnerFiles(rtf, input, InFile, InBuf);
            }

            // control sequence group structure push/pops 
            SendRtfText(rtf);							// first send any accumulated text

            // if the last row is 'half baked', remove it
            if (rtf.OpenRowId > 0) DeleteRtfRow(rtf, rtf.OpenRowId);

            // at the close of the RTF block, (this would include a DLL file that is
            // has a small buffer), process some special cases and free data structures.
            if (detect_result)
                ImportRtfData(2, ref group[0], rtf, RtfPict, RtfObject);       // clean up
            else
            {
                e.InRtfRead = false;		// just in case, we don't leave state flag set to true
            }

            if (True(savcursor))
                e.Cursor = savcursor;

            e.TblStyle = null;
            e.TotalTblStyles = 0;
            e.MaxTblStyles = 0;

            // release any memory that was allocated by function as it exits
            e.PaintEnabled = paintstate;

            group = null;
            rtf = null;

            // Once settings.xml is found, this returns true even when reading an inner part
            // failed.
            return true;
        }
        #endregion  XmlRead

        #region  ReadXmlInnerFiles
        // read the inner files of the package, the document body last
        private bool ReadXmlInnerFiles(tc.ClsRtf rtf, int input, string InFile, byte[] InBuf)
        {
            // The parts go in a fixed order: relationships, settings, fonts, numbering and styles
            // all come before document.xml, since the body refers to ids, fonts, lists and styles
            // defined in them. XmFile tells the tag and text handlers which part is being parsed;
            // DoXmlText checks it, for example against 10.
            rtf.XmFile = 5;
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/_rels/document.xml.rels", false)) return false;

            rtf.XmFile = 7;
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/settings.xml", false)) return false;

            rtf.XmFile = 2;
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/fontTable.xml", false)) return false;

            rtf.XmFile = 9;
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/numbering.xml", false)) return false;

            rtf.XmFile = 3;
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/styles.xml", false)) return false;

            // here, Read document.xml
            rtf.XmFile = 1;
            // The body is read last; stopping at a failed earlier part means document.xml is never
            // read.
            if (!ProcessXmlInnerFile(rtf, input, InFile, InBuf, "word/document.xml", false)) return false;

            return true;
        }
        #endregion  ReadXmlInnerFiles

        #region  ProcessXmlInnerFile
        // Given text block that defines the file, process file with the proper importer

        private bool ProcessXmlInnerFile(tc.ClsRtf rtf, int input, string InFile, byte[] InBuf, string InnerFile, bool NewParser)
        {
            XmlTextReader pRdr2, pRdr;
            byte[] zipped;
            int len = 0;
            MemoryStream ms;
            string saveInnerFile = "";

            // The current part name and reader are saved and put back at the end, so this call can
            // run while another part is being parsed.
            saveInnerFile = rtf.InnerFile;
            rtf.InnerFile = InnerFile;

            if (InBuf != null) len = InBuf.Length;
            bool idFound;
            zipped = GetXmlFileData(input, InFile, InBuf, len, InnerFile, out idFound);
            // A missing part is not an error: the package simply lacks it and reading goes on.
            if (zipped == null) return true;

            ms = new MemoryStream(zipped);

            pRdr = rtf.pRdr;
            rtf.pRdr = pRdr2 = new XmlTextReader(ms);
            // DTDs are ignored and no resolver is set, so the reader never loads external entities
            // or files.
            pRdr2.DtdProcessing = DtdProcessing.Ignore;
            pRdr2.XmlResolver = null;

            // read and process the nodes
            while (pRdr2.Read())
            {
                switch (pRdr2.NodeType)
                {
                    case XmlNodeType.Element:
                        // NOTE: there is no special treat for namespaces->just search for the tag in the remainder of the item
                        ProcessXmlTag(rtf, true, pRdr2.Name, pRdr2.Name.Length);

                        // A self-closing element produces no EndElement node, so the closing call
                        // is made here to keep start and end calls paired.
                        if (pRdr2.IsEmptyElement)
                            ProcessXmlTag(rtf, false, pRdr2.Name, pRdr2.Name.Length);

                        break;
                    case XmlNodeType.EndElement:
                        ProcessXmlTag(rtf, false, pRdr2.Name, pRdr2.Name.Length);
                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                        DoXmlText(rtf, pRdr2.Value);
                        break;

                    case XmlNodeType.ProcessingInstruction:
                        break;

                    case XmlNodeType.Comment:
                        break;

                    case XmlNodeType.XmlDeclaration:
                        break;

                    case XmlNodeType.Document:
                        break;

                    case XmlNodeType.DocumentType:
                    case XmlNodeType.EntityReference:
                        break;
                }
            }

            rtf.pRdr = pRdr;
            pRdr2.Close();

            rtf.InnerFile = saveInnerFile;
            return true;
        }
        #endregion  ProcessXmlInnerFile

        #region  GetXmlFileItemAttrib
        /// <summary>
        /// Given node that identifies a file component, get the attribute or the <code>InnerText</code> associated with 
        /// the specified item. If there is no attribute for the node, and attrib is <code>null</code> or empty then 
        /// the string <code>InnerText</code> will be returned by parameter outText..
        /// <para />
        /// This function uses XML DOM, it may need revison if DOM is a problem for some files.
        /// </summary>
        /// <returns>
        /// <para>boolean:</para>
        /// <para><code>TRUE</code>: if inner file does not exist or item/attribute not found: using value of <code>null</code> for 
        /// <code>outText</code> in case of error (not found) and empty string if item found but no attribute.</para>
        /// <para><code>FALSE:</code> file structure cannot be deterimend or reading file failed.</para>
        /// </returns>
        private bool GetXmlFileItemAttrib(tc.ClsRtf rtf, int input, string InFile, byte[] InBuf, string InnerFile, string prefix,
            string uri, string item, string attrib, out string OutText)
        {
            byte[] zipped;
            int len = 0, n;
            MemoryStream ms = null;
            XmlNode pnode = null;

            OutText = null;

            if (InBuf != null) len = InBuf.Length;

            bool idFound;
            zipped = GetXmlFileData(input, InFile, InBuf, len, InnerFile, out idFound);
            // A missing part gives true with OutText left null.
            if (zipped == null) return true;

            ms = new MemoryStream(zipped);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            try
            {
                document.Load(ms);
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                if (prefix.Length > 0)
                {
                    XmlNamespaceManager nsmmr = new XmlNamespaceManager(document.NameTable);
                    nsmmr.AddNamespace(prefix, uri);
                    pnode = document.SelectSingleNode(item, nsmmr);
                }
                else
                    pnode = document.SelectSingleNode(item);
            }
            catch (Exception)
            {
            }

            // When the plain lookup finds nothing, a prefix is taken from the path. Example:
            // "/w:document/w:body" skips the leading '/', p = e = 1, stops at ':' with n = 2,
            // giving prefix "w". uri is then the namespace of the root element, which the first
            // step of the path names.
            if (pnode == null && prefix.Length == 0)
            {
                int p = -1;
                int e = 0;
                for (n = 0; n < item.Length; n++)
                {
                    if (item[n] == '/')   // skip '/' delimiter
                        continue;

                    if (p < 0)
                        p = e = n;

                    if (item[n] == ':')    // end of prefix                    
                        break;

                    e = n;
                }

                // Without a ':' n ends at item.Length, so this test fails and no prefix is made; a
                // trailing ':' fails it too.
                if (p >= 0 && n + 1 < item.Length)
                {
                    prefix = item.Substring(p, e - p + 1);
                    uri = document.DocumentElement.NamespaceURI;

                }

                if (prefix.Length > 0)
                {
                    try
                    {
                        XmlNamespaceManager nsmmr = new XmlNamespaceManager(document.NameTable);
                        nsmmr.AddNamespace(prefix, uri);
                        pnode = document.SelectSingleNode(item, nsmmr);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            // No matching node gives false, with OutText still null.
            if (pnode == null) return false;

            // Attribute name specified? othrwise, will try to read the text within the element
            if ( attrib != null && attrib.Length > 0)
            {
                // get the attribute collection, loop through attributes to see if there is a match
                XmlAttributeCollection dr = null;
                try
                {
                    dr = pnode.Attributes;
                }
                catch (Exception)
                {
                    return false;
                }

                if (dr == null) return false;

                // Attribute names are compared exactly, prefix included, so "w:val" and "val" do
                // not match. If no attribute matches, OutText stays null but the result is still
                // true.
                for (n = 0; n < dr.Count; n++)
                {
                    XmlNode pn2 = dr.Item(n);
                    if (pn2.Name == attrib)
                    {
                        OutText = pn2.Value;
                        break;
                    }
                }
            }
            else
            {
                OutText = pnode.InnerText;           
            }

            // Every line feed becomes the character 0x0F before the text is handed back.
            if (OutText != null && OutText.Length > 0)
                OutText = OutText.Replace('\n', '\u000F');

            return true;
        }
        #endregion  GetXmlFileItemAttrib

        #region  DoText
        // This section is parsing the extracted data and brings them in the right place.


        internal bool DoXmlText(tc.ClsRtf rtf, string text)
        {
            tc.StrRtfGroup[] group = rtf.group;
            int level = rtf.GroupLevel;

            // While a node is being skipped, all of its text is dropped.
            if (rtf.SkipNode.Length > 0)
                return true;

            // Bit 1 of XmFlags routes text into the document. Bit 33554432 of XmgFlags2 sends it
            // to the story text below instead.
            if (True(rtf.XmFlags & 1) && False(group[level].XmgFlags2 & 33554432))
            {
                // In part 10 only text inside a footnote id is kept.
                if (rtf.XmFile == 10)
                {
                    if (!group[level].InFNoteId)
                        return true;
                }

                if (True(group[level].XmgFlags2 & 524288) && True(group[level].XmgFlags2 & 1048576))
                    return true;

                if (True(group[level].XmgFlags2 & 524288) && True(group[level].XmgFlags2 & 268435456))
                    return true;

                // Text is dropped while bit 4 of CellFlags is set on the group.
                if (True(group[level].CellFlags & 4))
                    return true;

                SendXmlWideText(rtf, text);
            }
            else
            {
                int val;
                // Shape offsets arrive in EMUs and are stored in twips: 914400 EMU is one inch,
                // which is 1440 twips.
                if (True(group[level].XmgFlags & 134217728) && True(group[level].XmgFlags & 536870912))
                {
                    val = ToInt(text);
                    group[level].XmlShape.x = EmuToTwips(val);
                }
                else if (True(group[level].XmgFlags & 268435456) && True(group[level].XmgFlags & 536870912))
                {
                    val = ToInt(text);
                    group[level].XmlShape.y = EmuToTwips(val);
                }
                else if (True(group[level].XmgFlags & 4096))
                    DoXmlFieldInst(rtf, text);
                else if (True(group[level].XmgFlags2 & 33554432))
                {
                    int story = rtf.StoryId;
                    // A story's text grows across several text nodes, so it starts as empty before
                    // the first append.
                    if (e.story[story].text == null)
                        e.story[story].text = "";
                    e.story[story].text += text;
                }
            }
            return true;
        }
        #endregion

        #region  SendXmlWideText

        // append the text to the output buffer, flushing the buffer when the kind of characters changes
        internal bool SendXmlWideText(tc.ClsRtf rtf, string text)
        {
            // The buffer is flushed first once this text would take it past 80 characters.
            if ((rtf.OutBufLen + text.Length) > 80)
                if (!SendRtfText(rtf)) return false;

            int n;
            int len = text.Length;
            bool wideFound, aFound, wideSave, iswide;
            char[] txt = text.ToCharArray();

            // wideFound stays true only if every character is below 128, and aFound only if every
            // character is 128 or above. Empty text leaves both true and adds nothing.
            wideFound = aFound = true;
            for (n = 0; n < len; n++)
            {
                if (!(txt[n] < 128)) wideFound = false;
                else
                    aFound = false;
                if (!wideFound && !aFound)
                    break;
            }

            wideSave = true;
            // wideSave is true when the buffer is empty or its last character is below 128.
            if (rtf.OutBufLen > 0 && !(rtf.OutBuf[rtf.OutBufLen - 1] < 128))
                wideSave = false;
            // The buffer is flushed when the new uniform text is of the other class than the
            // buffered text, so each buffered run holds only one class of characters.
            if (wideFound && !wideSave)
                SendRtfText(rtf);
            else if (aFound && wideSave)
                SendRtfText(rtf);

            // Uniform text is appended whole. Only mixed text goes through the loop below.
            if (wideFound || aFound)
            {
                rtf.OutBuf += text;
                rtf.OutBufLen += text.Length;
                return true;
            }

            wideSave = true;
            if (rtf.OutBufLen > 0 && !(rtf.OutBuf[rtf.OutBufLen - 1] < 128))
                wideSave = false;
            // Mixed text is split character by character, and the buffer is flushed at each change
            // between below-128 and 128-or-above characters.
            for (n = 0; n < len; n++)
            {
                iswide = txt[n] < 128;
                if (iswide != wideSave)
                {
                    // A flush is skipped when the buffer is already empty; the class is still
                    // switched.
                    if (rtf.OutBufLen > 0)
                        SendRtfText(rtf);

                    wideSave = iswide;
                }

                rtf.OutBuf += txt[n].ToString();
                rtf.OutBufLen++;
            }
            return true;
        }
        #endregion
    }
}
