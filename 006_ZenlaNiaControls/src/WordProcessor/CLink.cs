using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Links: text of a hyperlink field (field id 14, its code the address: HYPERLINK "url" \l
	/// "bookmark") or of the hyperlink style (16384, its address the hidden text after it, else the text
	/// itself), followed by a click (or a double click) through the Hypertext event; image maps: named
	/// lists of rectangles of a picture, each with a link and a target.
	/// </summary>
	internal partial class CLink : COp
	{
		internal CLink(WordProcessorControl Tern) : base(Tern) { }

		private sealed class MapRect
		{
			internal string name, link, target;
			internal System.Drawing.Rectangle rect;
		}

		private sealed class ImageMap
		{
			internal string name;
			internal readonly List<MapRect> rects = new List<MapRect>();
		}

		/// <summary>The image maps; map id n is entry n - 1.</summary>
		private readonly List<ImageMap> maps = new List<ImageMap>();

		/// <summary>A link is followed on a double click rather than a click.</summary>
		internal bool LinkDblClick;

		#region Text links
		/// <summary>Whether a format is link text: of a hyperlink field, of a page reference that links to its bookmark (\h) or of the hyperlink style.</summary>
		internal bool IsLink(int font)
		{
			return font >= 0 && font < e.TotalFonts && (e.TerFont[font].FieldId == (int)TerFieldCode.TROSEFHYPER || (e.TerFont[font].style & (int)CharacterStyles.Hyperlink) != 0
				|| (e.TerFont[font].FieldId == 16 && (e.TerFont[font].FieldCode ?? "").Contains("\\h")));
		}

		private string LinkOf(int font)
		{
			return IsLink(font) ? e.TerFont[font].FieldId + "|" + e.TerFont[font].FieldCode : "";
		}

		/// <summary>The address of a hyperlink field's code: its file or url, with "#bookmark" for \l "bookmark".</summary>
		internal static string LinkAddress(string code)
		{
			string address = "", bookmark = "";
			List<string> words = new List<string>();
			StringBuilder word = new StringBuilder();
			bool quoted = false;
			foreach (char ch in (code ?? "") + " ")
			{
				if (ch == '"') quoted = !quoted;
				else if (ch == ' ' && !quoted)
				{
					if (word.Length > 0) words.Add(word.ToString());
					word.Length = 0;
				}
				else word.Append(ch);
			}
			for (int i = 0; i < words.Count; i++)
			{
				string w = words[i];
				if (w == "\\l" && i + 1 < words.Count) bookmark = words[++i];
				else if ((w == "\\t" || w == "\\o") && i + 1 < words.Count) i++;
				else if (!w.StartsWith("\\") && address.Length == 0) address = w.Replace("\\\\", "\\");
			}
			return bookmark.Length > 0 ? address + "#" + bookmark : address;
		}

		/// <summary>
		/// Follows the link at (line, col): the host gets its text and address through the Hypertext
		/// event. Returns whether the host took it (StrHyperlink.used).
		/// </summary>
		internal bool FollowLink(int line, int col)
		{
			int font = GetCurCfmt(line, col), l1, c1, l2, c2;
			if (!IsLink(font)) return false;
			CharRun(line, col, LinkOf, out l1, out c1, out l2, out c2);
			StringBuilder text = new StringBuilder(), hidden = new StringBuilder();
			for (int l = l1; l <= l2; l++)
				for (int i = l == l1 ? c1 : 0; i < (l == l2 ? c2 : e.text[l].len); i++)
					((e.TerFont[GetCurCfmt(l, i)].style & FNT_HIDDEN) == 0 ? text : hidden).Append(e.io.PlainChar(e.text[l].txt[i]));
			while (l2 < e.TotalLines && c2 < e.text[l2].len && (e.TerFont[GetCurCfmt(l2, c2)].style & FNT_HIDDEN) != 0)
			{
				hidden.Append(e.text[l2].txt[c2]);
				if (!StepChar(ref l2, ref c2, true)) break;
			}
			tc.StrHyperlink link = new tc.StrHyperlink { text = text.ToString() };
			if (e.TerFont[font].FieldId == (int)TerFieldCode.TROSEFHYPER) link.target = LinkAddress(e.TerFont[font].FieldCode);
			else if (e.TerFont[font].FieldId == 16) link.target = "#" + LinkAddress(e.TerFont[font].FieldCode);
			else link.target = (hidden.Length > 0 ? hidden : text).ToString().Trim();
			return e.SendLinkMessageToParent(ref link);
		}

		/// <summary>A click (dblClick: a double click) on (line, col): follows the link there when links are followed on that kind of click.</summary>
		internal bool ClickLink(int line, int col, bool dblClick)
		{
			return dblClick == LinkDblClick && e.draw.InvokeTextLink(true, line, col);
		}

		/// <summary>Links are followed on a double click (else a click).</summary>
		internal bool TerSetLinkDblClick(bool dblClick)
		{
			LinkDblClick = dblClick;
			return true;
		}
		#endregion

		#region Image maps
		private ImageMap Map(int mapId)
		{
			return mapId > 0 && mapId <= maps.Count ? maps[mapId - 1] : null;
		}

		/// <summary>A new image map called name (the map of that name when there is one); returns its id.</summary>
		internal int TerCreateImageMap(string name)
		{
			int id = TerImageMapNameToId(name);
			if (id > 0) return id;
			maps.Add(new ImageMap { name = name ?? "" });
			return maps.Count;
		}

		/// <summary>The id of the image map called name; 0 when there is none.</summary>
		internal int TerImageMapNameToId(string name)
		{
			for (int i = 0; i < maps.Count; i++) if (strcmpi(maps[i].name, name ?? "") == 0) return i + 1;
			return 0;
		}

		/// <summary>Adds a rectangle (its name, link and target) to image map mapId; its id is the number of rectangles before it.</summary>
		internal bool TerAddImageMapRect(int mapId, string name, string linkInfo, string target, int left, int top, int right, int bottom)
		{
			ImageMap map = Map(mapId);
			if (map == null) return false;
			map.rects.Add(new MapRect { name = name ?? "", link = linkInfo ?? "", target = target ?? "", rect = System.Drawing.Rectangle.FromLTRB(left, top, right, bottom) });
			return true;
		}

		internal bool TerGetImageMapInfo(int mapId, out string name, out int pCount)
		{
			ImageMap map = Map(mapId);
			name = map != null ? map.name : "";
			pCount = map != null ? map.rects.Count : 0;
			return map != null;
		}

		internal bool TerGetImageMapRectInfo(int mapId, int mapRectId, out string name, out string linkInfo, out string target, out int pLeft, out int pTop, out int pRight, out int pBottom)
		{
			ImageMap map = Map(mapId);
			MapRect r = map != null && mapRectId >= 0 && mapRectId < map.rects.Count ? map.rects[mapRectId] : new MapRect { name = "", link = "", target = "" };
			name = r.name;
			linkInfo = r.link;
			target = r.target;
			pLeft = r.rect.Left;
			pTop = r.rect.Top;
			pRight = r.rect.Right;
			pBottom = r.rect.Bottom;
			return map != null && mapRectId >= 0 && mapRectId < map.rects.Count;
		}

		/// <summary>Changes the name, link and target of rectangle rectId of image map mapId (null keeps one).</summary>
		internal bool TerSetMapRectInfo(int mapId, int rectId, string name, string linkInfo, string target)
		{
			ImageMap map = Map(mapId);
			if (map == null || rectId < 0 || rectId >= map.rects.Count) return false;
			MapRect r = map.rects[rectId];
			if (name != null) r.name = name;
			if (linkInfo != null) r.link = linkInfo;
			if (target != null) r.target = target;
			return true;
		}

		/// <summary>Gives picture pictId image map mapId (0: none).</summary>
		internal bool TerSetPictMapId(int pictId, int mapId)
		{
			if (!e.blk.IsPict(pictId) || (mapId != 0 && Map(mapId) == null)) return false;
			e.TerFont[pictId].MapId = mapId;
			return true;
		}

		/// <summary>The image map of picture pictId; 0 for none, -1 when pictId is no picture.</summary>
		internal int TerGetPictMapId(int pictId)
		{
			return e.blk.IsPict(pictId) ? e.TerFont[pictId].MapId : -1;
		}
		#endregion
	}
}
