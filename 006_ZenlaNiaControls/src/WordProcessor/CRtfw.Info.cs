using System;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CRtfw
	{
		/// <summary>The document's information (RtfInfo: title, subject, author ...) as {\info}; nothing when none is set.</summary>
		private void Info()
		{
			bool open = false;
			for (int i = 0; i < CRtfr.RtfInfoWords.Length && i < e.RtfInfo.Length; i++)
			{
				if (string.IsNullOrEmpty(e.RtfInfo[i])) continue;
				if (!open) o.Append("{\\info");
				open = true;
				o.Append("{\\").Append(CRtfr.RtfInfoWords[i]).Append(' ');
				Text(e.RtfInfo[i]);
				o.Append('}');
			}
			if (open) o.Append("}\r\n");
		}

		/// <summary>A paragraph's bullet or number in the old form ({\*\pn}), as the reader takes it; lists of the document's list table are not written.</summary>
		private void Bullet(int bltId)
		{
			if (bltId <= 0 || bltId >= e.TotalBlts || e.TerBlt[bltId].ls > 0) return;
			tc.StrBlt b = e.TerBlt[bltId];
			string[] types = { "\\pndec", "\\pnucltr", "\\pnlcltr", "\\pnucrm", "\\pnlcrm" };
			// Flag 1: a paragraph that goes on with the item before it, unnumbered.
			o.Append(b.IsBullet ? "{\\*\\pn\\pnlvlblt" : (b.flags & 1) != 0 ? "{\\*\\pn\\pnlvlcont" : "{\\*\\pn\\pnlvlbody").Append("\\pnlvl").Append(b.level);
			// A bullet the reader takes in the Symbol font unless a font is named.
			if (!b.IsBullet || b.font == 0) o.Append("\\pnf").Append(faces.IndexOf(FaceKey(0)));
			if (!b.IsBullet) o.Append(types[Math.Max(0, Math.Min(4, b.NumberType))]).Append("\\pnstart").Append(b.start);
			o.Append("{\\pntxtb ");
			PnText(b.IsBullet ? ((char)b.BulletChar).ToString() : b.BefText ?? "");
			o.Append('}');
			if (!b.IsBullet && b.AftChar != 0)
			{
				o.Append("{\\pntxta ");
				PnText(b.AftChar.ToString());
				o.Append('}');
			}
			o.Append('}');
		}

		/// <summary>The text of {\*\pn}, whose reader takes no \u: characters beyond ASCII as \'hh of code page 1252.</summary>
		private void PnText(string text)
		{
			System.Text.Encoding cp1252 = System.Text.Encoding.GetEncoding(1252);
			foreach (char ch in text)
			{
				byte[] b = cp1252.GetBytes(ch.ToString());
				if (ch > 127 && b.Length == 1 && b[0] != (byte)'?') o.Append("\\'").Append(b[0].ToString("x2"));
				else Text(ch.ToString());
			}
		}
	}
}
