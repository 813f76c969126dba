using System;
using System.Collections.Generic;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Tags: named marks at characters (bookmarks have flags 1, sections 4, the host's any flags),
	/// each with a text, a number and an object of the host's. A tag has a number (its id) from
	/// the first time it is set or asked for; a name is one tag of its kind in the document.
	/// </summary>
	internal partial class CFnt
	{
		/// <summary>Calls visit(line, index into the line's tags) for every tag, in the order of the text, until it returns true.</summary>
		private bool EachTag(Func<int, int, bool> visit)
		{
			for (int l = 0; l < e.TotalLines; l++)
			{
				List<tc.StrTag> tags = e.text[l].tabw == null ? null : e.text[l].tabw.tags;
				if (tags == null) continue;
				for (int k = 0; k < tags.Count; k++)
				{
					if (tags[k].id == 0)
					{
						tc.StrTag t = tags[k];
						t.id = ++e.LastTagId;
						tags[k] = t;
					}
					if (visit(l, k)) return true;
				}
			}
			return false;
		}

		private static bool OfType(tc.StrTag tag, int type) { return type == 0 || (tag.flags & type) != 0; }

		/// <summary>The tag with number tagId, or (tagId 0 or less) the one named name of type; false when there is none.</summary>
		private bool FindTag(int tagId, string name, int type, out int line, out tc.StrTag tag)
		{
			int foundLine = -1;
			tc.StrTag found = default(tc.StrTag);
			EachTag((l, k) =>
			{
				tc.StrTag t = e.text[l].tabw.tags[k];
				if (tagId > 0 ? t.id != tagId : (!OfType(t, type) || strcmpi(t.name, name) != 0)) return false;
				foundLine = l;
				found = t;
				return true;
			});
			line = foundLine;
			tag = found;
			return foundLine >= 0;
		}

		internal int TerSetTag(int line, int col, string name, string auxText, int auxInt, int flags)
		{
			return TerSetTag(line, col, name, auxText, auxInt, null, flags);
		}

		/// <summary>Puts a tag at (line, col); a tag of the same kind and name elsewhere goes. Returns its number, 0 for a place not in the document.</summary>
		internal int TerSetTag(int line, int col, string name, string auxText, int auxInt, object obj, int flags)
		{
			if (line < 0 || line >= e.TotalLines || col < 0 || col > e.text[line].len) return 0;
			if (!string.IsNullOrEmpty(name)) TerDeleteTag(-1, 0, flags, name);
			tc.StrTag tag = new tc.StrTag { id = ++e.LastTagId, name = name, AuxText = auxText, AuxInt = auxInt, obj = obj, flags = flags, col = col };
			LineTags(line).Add(tag);
			e.TerArg.modified++;
			return tag.id;
		}

		internal int TerGetTag(int line, int col, out string name, out string auxText, out int auxInt, out int flags)
		{
			return TerGetTagEx(line, col, 0, out name, out auxText, out auxInt, out flags);
		}

		internal int TerGetTagEx(int line, int col, int tagType, out string name, out string auxText, out int auxInt, out int flags)
		{
			object obj;
			return TerGetTagEx(line, col, tagType, out name, out auxText, out auxInt, out obj, out flags);
		}

		/// <summary>The first tag of type tagType (0 any) at (line, col): its values, and its number as the result; 0 when none is there.</summary>
		internal int TerGetTagEx(int line, int col, int tagType, out string name, out string auxText, out int auxInt, out object obj, out int flags)
		{
			name = auxText = null;
			auxInt = flags = 0;
			obj = null;
			if (line < 0 || line >= e.TotalLines || e.text[line].tabw == null || e.text[line].tabw.tags == null) return 0;
			EachTag((l, k) => false);
			foreach (tc.StrTag tag in e.text[line].tabw.tags)
			{
				if (tag.col != col || !OfType(tag, tagType)) continue;
				name = tag.name;
				auxText = tag.AuxText;
				auxInt = tag.AuxInt;
				obj = tag.obj;
				flags = tag.flags;
				return tag.id;
			}
			return 0;
		}

		/// <summary>The name and type (flags) of tag tagId; returns tagId, 0 when there is no such tag.</summary>
		internal int TerGetTagName(int tagId, out string name, out int tagType)
		{
			int line;
			tc.StrTag tag = default(tc.StrTag);
			bool found = tagId > 0 && FindTag(tagId, null, 0, out line, out tag);
			name = found ? tag.name : null;
			tagType = found ? tag.flags : 0;
			return found ? tagId : 0;
		}

		/// <summary>The absolute place of tag tagId (or, tagId 0, of the tag named name of type); -1 when there is none.</summary>
		internal int TerGetTagPos(int tagId, string name, int type)
		{
			int line, col;
			return TerGetTagPos2(tagId, name, type, out line, out col) ? RowColToAbs(line, col) : -1;
		}

		internal bool TerGetTagPos2(int tagId, string name, int type, out int line, out int col)
		{
			tc.StrTag tag;
			bool found = FindTag(tagId, name, type, out line, out tag);
			col = found ? tag.col : 0;
			return found;
		}

		/// <summary>Takes away the tags of type (0 any) and name (null any) at (line, col), or anywhere when line is below 0; returns how many went.</summary>
		internal int TerDeleteTag(int line, int col, int type, string name)
		{
			int count = 0;
			for (int l = Math.Max(line, 0); l < e.TotalLines && (line < 0 || l == line); l++)
			{
				List<tc.StrTag> tags = e.text[l].tabw == null ? null : e.text[l].tabw.tags;
				if (tags != null)
					count += tags.RemoveAll(t => (line < 0 || t.col == col) && OfType(t, type) && (name == null || strcmpi(t.name, name) == 0));
			}
			if (count > 0) e.TerArg.modified++;
			return count;
		}
	}
}
