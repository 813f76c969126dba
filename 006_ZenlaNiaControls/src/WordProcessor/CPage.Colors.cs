using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The page's colour and border, the height of the text, and pages widened or narrowed to the width of their text.</summary>
	internal partial class CPage
	{
		/// <summary>The colour of the page behind the text.</summary>
		internal bool TerSetPageBkColor(System.Drawing.Color bkColor)
		{
			e.PageBkColor = bkColor;
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>The width (twips) of the border round the pages in page mode.</summary>
		internal bool TerSetPageBorderWidth(int width, bool repaint)
		{
			if (width < 0) return false;
			e.LeftBorderWidth = TwipsToUnitX(width);
			e.TopBorderHeight = e.BotBorderHeight = TwipsToUnitY(width);
			e.PaintFlag = 4;
			if (repaint && e.IsHandleCreated) e.Invalidate();
			return true;
		}

		/// <summary>The height in pixels of the whole text as the screen shows it.</summary>
		internal int TerGetTextHeight()
		{
			int height = 0;
			for (int l = 0; l < e.TotalLines; l++) height += e.pos.TerScrLineHeight(l);
			return height;
		}

		/// <summary>The width (twips) of the widest line or table row of section sect, from its left margin.</summary>
		private int TextWidth(int sect)
		{
			int first, last, widest = 0;
			if (!e.sec.SectLines(sect, out first, out last)) return 0;
			for (int l = first; l <= last; l++)
			{
				int cid = e.text[l].cid;
				if (cid > 0 && e.cell[cid].level == 0)
				{
					int row = e.cell[cid].row, width = e.TableRow[row].indent;
					for (int c = e.TableRow[row].FirstCell, n = 0; c > 0 && n < e.TotalCells; c = e.cell[c].NextCell, n++) width += e.cell[c].width;
					widest = Math.Max(widest, width);
				}
				else if (cid == 0)
				{
					tc.StrPfmt p = e.PfmtId[e.text[l].pfmt];
					int indent = p.LeftIndentTwips + ((e.text[l].flags & 4) != 0 ? p.FirstIndentTwips : 0);
					widest = Math.Max(widest, indent + ScrToTwipsX(GetLineWidth2(l, true, false, true)) + p.RightIndentTwips);
				}
			}
			return widest;
		}

		/// <summary>Widens (grow) or narrows the paper of every section to the width of its text; false when no section changed.</summary>
		private bool FitWidth(bool grow, bool repaint)
		{
			bool changed = false;
			for (int s = 0; s < e.TotalSects; s++)
			{
				tc.StrSect sect = e.TerSect[s];
				float paper = sect.IsPortrait ? sect.PprWidth : sect.PprHeight;
				float text = TwipsToInches(TextWidth(s));
				float room = paper - sect.LeftMargin - sect.RightMargin;
				if (text <= 0 || (grow ? text <= room : text >= room)) continue;
				paper += text - room;
				if (sect.IsPortrait) e.TerSect[s].PprWidth = paper;
				else e.TerSect[s].PprHeight = paper;
				e.TerSect[s].PprKind = PaperKindOf(e.TerSect[s].PprWidth, e.TerSect[s].PprHeight);
				changed = true;
			}
			if (changed) e.fnt.Reformat(0, e.TotalLines, repaint);
			return changed;
		}

		/// <summary>Widens the page of each section whose lines or tables are wider than the room between its margins.</summary>
		internal bool TerExpandWidthToFit(bool repaint) { return FitWidth(true, repaint); }

		/// <summary>Narrows the page of each section to the width of its widest line or table.</summary>
		internal bool TerShrinkPageToFit(bool repaint) { return FitWidth(false, repaint); }
	}
}
