using System;
using System.IO;
using System.Windows.Forms;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// The RTF read loop: it drives GetRtfWord and ProcessRtfControl between the begin (1) and end
	/// (2) steps of ImportRtfData, the way CXml.XmlRead drives the DOCX reader.
	/// </summary>
	internal partial class CRtfr : COp
	{
		/// <summary>
		/// Reads RTF into the document. input 0 reads the file InFile and 1 the buffer InBuf, both
		/// replacing the document; 2 inserts the buffer at the cursor (e.RtfInput keeps the kind).
		/// False when the file cannot be opened or the reading stopped on an error.
		/// </summary>
		internal bool RtfRead(int input, string InFile, string InBuf)
		{
			FileStream file = null;
			if (input == 0)
			{
				try
				{
					file = new FileStream(InFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				}
				catch (Exception)
				{
					return PrintError("MSG_ERR_FILE_OPEN", "RtfRead");
				}
			}
			try
			{
				return RtfRead(input, InFile, InBuf, file);
			}
			finally
			{
				if (file != null) file.Close();
			}
		}

		private bool RtfRead(int input, string InFile, string InBuf, FileStream file)
		{
			tc.ClsRtf rtf;
			tc.StrRtfGroup[] group;
			tc.StrRtfPict RtfPict = default(tc.StrRtfPict).init();
			tc.StrRtfObject RtfObject = default(tc.StrRtfObject);
			Cursor savcursor = null;
			int result = 0;
			int n;

			dm("RtfRead");

			rtf = BeginRtfRead(input);
			// The tables of fonts, colours and styles belong to the {\rtf group at level 1.
			rtf.TopColorGroup = 1;
			rtf.pict = -1;
			rtf.iFile = file;
			if (input == 0) rtf.file = InFile;
			else
			{
				rtf.buf = (InBuf ?? "").ToCharArray();
				rtf.BufLen = rtf.buf.Length;
			}
			rtf.TypeFace = rtf.TypeFaceDB = rtf.TypeFaceHi = rtf.TypeFaceCs = e.TerArg.FontTypeFace;
			if (e.TotalLines == 1 && e.text[0].len <= 1)
				rtf.EmptyDoc = true;

			// Each group opened is a copy of the one around it, so only the base group is set up here.
			group = rtf.group = new tc.StrRtfGroup[e.MaxRtfGroups + 1];
			group[0].init();

			InitRtfBaseGroup(rtf);
			group[0].lang = rtf.lang;

			e.RtfParaFID = e.RtfLastCellX = e.RtfCurCellId = e.RtfCurRowId = 0;
			e.RtfInEquation = false;
			e.RtfParaFrameInfo = new tc.StrRtfParaFrameInfo();
			e.FirstFreeCellId = 0;

			bool paintstate = e.PaintEnabled;
			e.PaintEnabled = false;

			InitRtfGroup(rtf, rtf.GroupLevel);

			if (False(e.TerFlags & 512))
			{
				savcursor = e.Cursor;
				e.Cursor = Cursors.WaitCursor;
			}

			bool begun = false;
			try
			{
				begun = ImportRtfData(1, ref group[rtf.GroupLevel], null, RtfPict, RtfObject);
				if (begun)
				{
					rtf.sect = e.TerSect[rtf.InitSect].Copy();
					if (True(e.TerFlags3 & 32768))
						rtf.sect.IsPortrait = true;

					SetRtfInitialCell(rtf);
					result = ReadRtfBody(rtf);

					SendRtfText(rtf);

					// a row left without its row end is removed
					if (rtf.OpenRowId > 0) DeleteRtfRow(rtf, rtf.OpenRowId);

					ImportRtfData(2, ref group[0], rtf, RtfPict, RtfObject);
				}
			}
			finally
			{
				// also when the input holds what the control cannot read yet: the document keeps a line
				e.InRtfRead = false;
				if (e.TotalLines <= 0)
				{
					e.TotalLines = 1;
					InitLine(0);
				}
				if (True(savcursor))
					e.Cursor = savcursor;
				e.PaintEnabled = paintstate;
			}
			return begun && result != 2 && result != 3;
		}

		/// <summary>
		/// The state a read of RTF or DOCX starts from: the rows, cells, lists and reviewers the
		/// document has are marked as not being the input's, and a reader for the kind of input
		/// (e.RtfInput: 0 a file and 1 a buffer replacing the document, 2 a buffer inserted) is made.
		/// </summary>
		internal tc.ClsRtf BeginRtfRead(int input)
		{
			int n;
			e.RtfInput = input;
			// A document read whole is upright unless it says otherwise (\landscape).
			if (input < 2) e.IsPortrait = true;
			e.FootnoteRest = "";
			e.FootnoteRestFont = 0;

			// invalidate tables and cells, so that they are deleted later if not used
			for (n = 0; n < e.TotalTableRows; n++)
			{
				if (e.TableRow[n].InUse) e.TableRow[n].flags |= 16384;
				tc.ResetUintFlag(ref e.TableAux[n].flags, 55);
			}
			for (n = 0; n < e.TotalCells; n++)
			{
				if (e.cell[n].InUse)
				{
					e.cell[n].flags |= 1024;
					tc.ResetUintFlag(ref e.CellAux[n].flags, 8);
				}
			}
			// list ids are attached again to the lists of the input
			for (n = 0; n < e.TotalLists; n++)
				e.list[n].id = -1;
			for (n = 0; n < e.TotalReviewers; n++)
				e.reviewer[n].RtfId = n;

			tc.ClsRtf rtf = new tc.ClsRtf();
			rtf.InitArray();
			int curSect = GetSection(e.CurLine);
			rtf.PaperWidth = (int)InchesToTwips(e.TerSect1[curSect].PgWidth);
			rtf.PaperHeight = (int)InchesToTwips(e.TerSect1[curSect].PgHeight);
			rtf.InitTblCol = -1;
			rtf.CurTabType = 0;
			rtf.lang = e.DefLang;
			rtf.InputType = input;
			return rtf;
		}

		/// <summary>
		/// The cell and frame the input is read into (0 for none) are kept, and the current group is
		/// tagged with the cell and its level (-1 for none).
		/// </summary>
		internal void SetRtfInitialCell(tc.ClsRtf rtf)
		{
			rtf.InitialCell = e.RtfCurCellId;
			rtf.InitialParaFID = e.RtfParaFID;
			rtf.group[rtf.GroupLevel].ParentCell = rtf.InitialCell;
			if (rtf.InitialCell > 0)
				rtf.group[rtf.GroupLevel].CellLevel = e.cell[rtf.InitialCell].level;
			else rtf.group[rtf.GroupLevel].CellLevel = -1;
		}

		/// <summary>
		/// The base group (level 0) of a read holds the formats every group starts from: no cell or
		/// paragraph colour and borders of the automatic colour, one character a unicode character
		/// stands in for, the default bullet.
		/// </summary>
		internal void InitRtfBaseGroup(tc.ClsRtf rtf)
		{
			tc.StrRtfGroup[] group = rtf.group;
			group[0].rtf = rtf;
			group[0].CharStyId = 1;
			group[0].CharSet = 1;
			group[0].CellPatBC = tc.CLR_WHITE;
			group[0].CharPatBC = tc.CLR_WHITE;
			group[0].CellBorderType = 8;
			group[0].ParaBkColor = tc.CLR_WHITE;
			group[0].shape.WrapType = 1;
			group[0].shape.WrapSide = 0;
			group[0].shape.type = -1;
			group[0].UcIgnoreCount = 1;
			group[0].TextBoxMargin = -1;
			group[0].OutlineLevel = -1;
			group[0].RowBand = -2;
			group[0].ParaBorderColor = tc.CLR_AUTO;
			for (int n = 0; n < group[0].BorderColor.Length; n++)
				group[0].BorderColor[n] = tc.CLR_AUTO;
			group[0].blt = e.TerBlt[0];
		}

		/// <summary>
		/// The loop over the words of the input: groups are opened and closed by GetRtfWord, control
		/// words go to ProcessRtfControl and text is gathered into rtf.OutBuf, which is sent as a
		/// text run whenever a word changes the format. Returns 0 at the end of the input or of the
		/// outer group, else the error ProcessRtfControl gave (1 end of input, 2 no memory, 3 a text
		/// run could not be stored).
		/// </summary>
		internal int ReadRtfBody(tc.ClsRtf rtf)
		{
			while (GetRtfWord(rtf))
			{
				if (rtf.GroupBegin || rtf.GroupEnd) continue;
				if (rtf.IsControlWord)
				{
					int result = ProcessRtfControl(rtf);
					if (result != 0) return result;
					continue;
				}
				// The text of a style entry is the style's name.
				if (True(rtf.group[rtf.GroupLevel].gflags & 16))
				{
					rtf.StyleText += rtf.CurWord;
					continue;
				}
				// Between the row words of a table only the spaces that separate them are found.
				if (rtf.SkipSpaces && rtf.CurWord.Trim().Length == 0) continue;
				CopyToOutBuf(rtf);
			}
			return 0;
		}
	}
}
