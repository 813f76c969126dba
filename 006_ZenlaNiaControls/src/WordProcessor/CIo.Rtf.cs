using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>Loading a DOCX document, and the line split an insertion of RTF needs.</summary>
	internal partial class CIo : COp
	{
		/// <summary>Replaces the document with a .docx document held in docxData; false when it is no DOCX document.</summary>
		internal bool SetTerBuffer(byte[] docxData, string name)
		{
			if (docxData == null || docxData.Length == 0) return SetPlainText("");
			e.PrepareRead();
			if (!e.xml.XmlRead(1, name ?? "", docxData)) return false;
			if (!string.IsNullOrEmpty(name)) e.DocName = name;
			e.EndRead();
			return true;
		}

		/// <summary>Splits line l before col: the characters from col on, and the line's end, go to a new line after it.</summary>
		internal void SplitLine(int l, int col)
		{
			int len = e.text[l].len;
			if (col <= 0 || col >= len) return;
			ushort[] fmt = OpenCfmt(l);
			MoveLineArrays(l, 1, 'A');
			int count = len - col;
			e.text[l + 1].txt = new char[count];
			Array.Copy(e.text[l].txt, col, e.text[l + 1].txt, 0, count);
			e.text[l + 1].fmt = new ushort[count];
			Array.Copy(fmt, col, e.text[l + 1].fmt, 0, count);
			e.text[l + 1].len = count;
			e.text[l + 1].pfmt = e.text[l].pfmt;
			e.text[l + 1].cid = e.text[l].cid;
			e.text[l + 1].fid = e.text[l].fid;
			e.text[l + 1].flags = e.text[l].flags & ~4;
			e.text[l + 1].tabw = e.text[l].tabw;
			CloseCfmt(l + 1);
			e.text[l].len = col;
			e.text[l].flags &= ~(1 | 2 | 2048);
			e.text[l].tabw = null;
			CloseCfmt(l);
		}
	}
}
