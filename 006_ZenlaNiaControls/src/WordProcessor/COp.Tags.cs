using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class COp
	{
		/// <summary>The tags (bookmarks, sections, the host's) of lines p to q, each with its offset into the paragraph; the lines no longer hold them.</summary>
		internal List<KeyValuePair<int, tc.StrTag>> TakeTags(int p, int q)
		{
			List<KeyValuePair<int, tc.StrTag>> tags = null;
			for (int l = p, offset = 0; l <= q; offset += e.text[l].len, l++)
			{
				tc.ClsTabw tabw = e.text[l].tabw;
				if (tabw == null || tabw.tags == null || tabw.tags.Count == 0) continue;
				if (tags == null) tags = new List<KeyValuePair<int, tc.StrTag>>();
				foreach (tc.StrTag tag in tabw.tags) tags.Add(new KeyValuePair<int, tc.StrTag>(offset + tag.col, tag));
				tabw.tags = null;
			}
			return tags;
		}

		/// <summary>Gives the tags TakeTags took back to the rows of the paragraph that starts at row p, rows ending at the offsets rowEnds.</summary>
		internal void PutTags(int p, List<KeyValuePair<int, tc.StrTag>> tags, List<int> rowEnds)
		{
			if (tags == null) return;
			foreach (KeyValuePair<int, tc.StrTag> pair in tags)
			{
				int start;
				int l = p + RowOfOffset(rowEnds, pair.Key, out start);
				tc.StrTag tag = pair.Value;
				tag.col = pair.Key - start;
				LineTags(l).Add(tag);
			}
		}

		/// <summary>The tags of line l, in a list made for them when it has none.</summary>
		internal List<tc.StrTag> LineTags(int l)
		{
			if (e.text[l].tabw == null) e.text[l].tabw = new tc.ClsTabw();
			if (e.text[l].tabw.tags == null) e.text[l].tabw.tags = new List<tc.StrTag>();
			return e.text[l].tabw.tags;
		}
	}
}
