using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		/// <summary>A character of a script written right to left (Hebrew, Arabic, Syriac, Thaana and their forms).</summary>
		internal static bool IsRtlChar(char ch)
		{
			return (ch >= 0x0590 && ch <= 0x08FF) || (ch >= 0xFB1D && ch <= 0xFDFF) || (ch >= 0xFE70 && ch <= 0xFEFF);
		}

		/// <summary>Whether a row is drawn with right-to-left text (flags2 32): its paragraph is right to left, or it holds letters written so.</summary>
		internal bool RtlRow(char[] chars, int start, int end, int pfmt)
		{
			if (e.PfmtId[pfmt].flow == 2) return true;
			for (int i = start; i < end; i++) if (IsRtlChar(chars[i])) return true;
			return false;
		}

		/// <summary>Lets go the font and pen handles all controls share (the fonts belong to the formats, which free them).</summary>
		internal static void ReleaseSharedGdi()
		{
			lock (fontHandles) fontHandles.Clear();
			lock (penHandles)
			{
				foreach (Pen pen in penHandles.Values) pen.Dispose();
				penHandles.Clear();
			}
		}
	}
}
