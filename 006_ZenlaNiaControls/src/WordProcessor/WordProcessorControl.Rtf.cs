using System;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>Loading RTF, DOCX and text files and buffers into the document, and inserting RTF.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>The entries of TerTab in use; entry 0 is a paragraph without tab stops.</summary>
		internal int TotalTabs;
		/// <summary>The entries of TerBlt in use; entry 0 is a paragraph without bullet or number.</summary>
		internal int TotalBlts;

		/// <summary>The document as RTF. Setting it replaces the document; a value that is no RTF is taken as plain text.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Rtf
		{
			get { return rtfw.TerGetRtfAll(); }
			set { SetTerBuffer(value ?? ""); }
		}

		/// <summary>Replaces the document with buffer: RTF when it starts as RTF does, plain text otherwise.</summary>
		internal bool SetTerBuffer(string buffer)
		{
			if (buffer == null) buffer = "";
			if (!IsRtf(buffer)) return io.SetPlainText(buffer);
			PrepareRead();
			bool result = rtfr.RtfRead(1, null, buffer);
			EndRead();
			return result;
		}

		/// <summary>Whether text starts as an RTF document does.</summary>
		internal static bool IsRtf(string text)
		{
			int i = 0;
			while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
			return string.CompareOrdinal(text, i, "{\\rtf", 0, 5) == 0;
		}

		/// <summary>Before the window is made, the reading takes the font, size and wrap the control is made with.</summary>
		internal void PrepareRead()
		{
			if (!TerArg.open)
			{
				TerArg = InitArg;
				TerArg.open = false;
			}
			HilightType = COp.HI_NONE;
			CurLine = CurCol = BeginLine = 0;
			WinYOffset = 0;
			TerWinOrgY = 0;
		}

		/// <summary>After a document is read it has nothing to undo or redo, it shows from its top with the caret, and the whole window is painted again.</summary>
		internal void EndRead()
		{
			ud.TerClearUndo();
			pos.EngageCaret();
			FirstFramePage = TerWinOrgY = 0;
			if (CurLine >= TotalLines) CurLine = TotalLines - 1;
			if (CurLine < 0) CurLine = 0;
			PaintFlag = 4;
			if (IsHandleCreated && TerArg.open) Invalidate();
		}

		/// <summary>
		/// Inserts RTF at line and col (at the cursor when line is -1; col -1 makes line an absolute
		/// position) and puts the cursor after it. Text that is no RTF is inserted as plain text.
		/// </summary>
		internal bool InsertRtfBuf(string buf, int line, int col, bool repaint)
		{
			if (buf == null) return false;
			if (line >= 0)
			{
				if (col < 0) pos.AbsToRowCol(line, out line, out col);
				if (line >= TotalLines) line = TotalLines - 1;
				CurLine = line;
				CurCol = Math.Min(col, text[line].len);
			}
			if (!IsRtf(buf)) return io.TerInsertText(buf, -1, -1, repaint);
			HilightType = COp.HI_NONE;

			// The line is split at the cursor, so the lines read go between its two parts.
			int first = CurLine;
			if (CurCol > 0 && CurCol < text[CurLine].len)
			{
				io.SplitLine(CurLine, CurCol);
				CurLine++;
			}
			else if (CurCol > 0 && CurLine + 1 < TotalLines) CurLine++;
			CurCol = 0;
			int at = CurLine, cid = text[first].cid;
			bool result = rtfr.RtfRead(2, null, buf);
			// A table (a row read with its end) read after a paragraph's text, which stays the line before it: that text stays a paragraph of its own before the table.
			if (at > first && at < TotalLines && text[at].cid > 0 && text[first].cid == cid && cid != text[at].cid && (text[first].flags & 3) == 0
				&& tbl.RowLines(cell[text[at].cid].row, out int _, out int rowEnd) && tbl.IsRowEnd(rowEnd))
			{
				io.InsertChars(first, text[first].len, "\n", fnt.GetCurCfmt(first, text[first].len - 1));
				text[first].flags |= 1;
			}
			// The paragraphs from the one before the text read to the one after it are wrapped again.
			wrp.WordWrap(Math.Max(first - 1, 0), CurLine - first + 3);
			TerArg.modified++;
			PaintFlag = 4;
			if (repaint && IsHandleCreated && TerArg.open) draw.PaintTer();
			return result;
		}

		/// <summary>Replaces the document with a file: RTF, DOCX (a zip package) or plain text, by what the file holds.</summary>
		internal void ReadTerFile(string fullName)
		{
			byte[] data;
			try
			{
				data = File.ReadAllBytes(fullName);
			}
			catch (Exception)
			{
				misc.ShowError("MSG_ERR_FILE_OPEN", "ReadTerFile");
				return;
			}
			PrepareRead();
			DocName = fullName;
			string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 16));
			if (IsRtf(head)) rtfr.RtfRead(0, fullName, null);
			else if (!(head.StartsWith("PK\x03\x04", StringComparison.Ordinal) && xml.XmlRead(0, fullName, null)))
			{
				using (StreamReader reader = new StreamReader(new MemoryStream(data), Encoding.Default, true))
					io.SetPlainText(reader.ReadToEnd());
			}
			EndRead();
		}

		/// <summary>The bytes of a file, each as a character; null when the file cannot be read.</summary>
		internal char[] TerFileToMem(string fileName, out int size)
		{
			size = 0;
			byte[] data;
			try
			{
				data = File.ReadAllBytes(fileName);
			}
			catch (Exception)
			{
				misc.ShowError("MSG_ERR_FILE_READ", "TerFileToMem");
				return null;
			}
			char[] chars = new char[data.Length];
			for (int i = 0; i < data.Length; i++) chars[i] = (char)data[i];
			size = data.Length;
			return chars;
		}
	}
}
