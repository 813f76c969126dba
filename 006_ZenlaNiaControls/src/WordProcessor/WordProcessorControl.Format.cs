using System;
using System.ComponentModel;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Character and paragraph formats of the selection (with nothing selected: character formats of
	/// the text typed next, paragraph formats of the cursor's paragraph), search and replace, and the
	/// spell check's engine.
	/// </summary>
	public partial class WordProcessorControl
	{
		private Selection selection;
		private ZenlaNia.WordProcessing.SpellCheck.SpellEngine spellEngine;

		/// <summary>The selection's text and formats.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Selection Selection
		{
			get { return selection ?? (selection = new Selection(this)); }
		}

		/// <summary>The dictionaries the spell check uses; lines are checked again when it changes.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ZenlaNia.WordProcessing.SpellCheck.SpellEngine SpellEngine
		{
			get { return spellEngine; }
			set
			{
				spellEngine = value;
				for (int l = 0; l < TotalLines; l++) tc.ResetUintFlag(ref text[l].flags2, 1);
				PaintFlag = 4;
				if (IsHandleCreated) Invalidate();
			}
		}

		/// <summary>Misspelt words are marked as the text is shown (when a SpellEngine is set).</summary>
		[Category("Editing"), DefaultValue(true)]
		public bool IsAutoSpellCheckEnabled { get; set; } = true;

		/// <summary>The runs of a line the spell check takes as words (trimmed of what is not a letter or digit).</summary>
		internal System.Text.RegularExpressions.Regex _splitWordRegex = new System.Text.RegularExpressions.Regex(@"[^\s,;:!?""()\[\]{}<>/\\|«»„“”‚‘›‹…]+");

		#region Character formats
		internal bool SetTerFont(string typeFace, bool repaint)
		{
			if (string.IsNullOrEmpty(typeFace)) return false;
			return fnt.ApplyFontChange((ref tc.StrFont f) => f.TypeFace = typeFace, repaint);
		}

		/// <summary>Sets the size: in points, or in twips when negative.</summary>
		internal bool SetTerPointSize(int size, bool repaint)
		{
			int twips = size < 0 ? -size : size * 20;
			if (twips == 0) return false;
			return fnt.ApplyFontChange((ref tc.StrFont f) => f.TwipsSize = twips, repaint);
		}

		internal bool SetTerColor(Color color, bool repaint)
		{
			return fnt.ApplyFontChange((ref tc.StrFont f) => f.TextColor = color, repaint);
		}

		internal bool SetTerBkColor(Color color, bool repaint)
		{
			return fnt.ApplyFontChange((ref tc.StrFont f) => f.TextBkColor = color, repaint);
		}

		/// <summary>Sets or clears style bits (CharacterStyles).</summary>
		internal bool SetTerCharStyle(int style, bool onOff, bool repaint)
		{
			return fnt.ApplyFontChange((ref tc.StrFont f) => f.style = onOff ? f.style | style : f.style & ~style, repaint);
		}

		/// <summary>Sets the extra space between characters in twips; the space is the one passed (no file holds its dialog, and callers pass false).</summary>
		internal void TerSetCharSpace(bool dialog, int space, bool repaint)
		{
			fnt.ApplyFontChange((ref tc.StrFont f) => f.expand = space, repaint);
		}

		/// <summary>The extra space between characters of format fontId, in twips.</summary>
		internal int TerGetFontSpace(int fontId) { return fnt.IsFont(fontId) ? TerFont[fontId].expand : 0; }

		/// <summary>The attributes of the character at the selection's start, or of the text typed next.</summary>
		internal CharacterAttributes GetCurrentCharacterAttributes()
		{
			int from, to, line, col;
			if (!fnt.SelectedRange(out from, out to)) return new CharacterAttributes(this, TerGetEffectiveFont());
			fnt.AbsToRowCol(from, out line, out col);
			return new CharacterAttributes(this, fnt.GetCurCfmt(line, col));
		}

		/// <summary>Resets the character and paragraph formats of the selection to the defaults.</summary>
		internal void ResetFormatting()
		{
			mnu.ProcessFormatCommand((int)MenuCommand.FormatResetCharacterAttributes);
			mnu.ProcessFormatCommand((int)MenuCommand.FormatResetParagraphAttributes);
		}
		#endregion

		#region Paragraph formats
		/// <summary>
		/// Sets or clears paragraph flags (ParagraphInfo). Setting an alignment (left 1024, centre 1,
		/// right 2, justify 2048) clears the other ones; left is the absence of the others.
		/// </summary>
		internal bool SetTerParaFmt(int flags, bool set, bool repaint)
		{
			const int align = (int)(ParagraphInfo.Centered | ParagraphInfo.RightAligned | ParagraphInfo.Justified);
			return par.ApplyParaChange(pfmt =>
			{
				int now = PfmtId[pfmt].flags;
				if (set && (flags & (align | (int)ParagraphInfo.LeftAligned)) != 0) now = (now & ~align) | (flags & ~(int)ParagraphInfo.LeftAligned);
				else now = set ? now | flags : now & ~flags;
				return par.SetParaParam(pfmt, COp.PP_FLAGS, now);
			}, repaint);
		}

		/// <summary>Sets or clears the pflags bits (ParagraphFlags).</summary>
		internal bool TerSetPflags(int pflags, bool set, bool repaint)
		{
			return par.ApplyParaChange(pfmt => par.SetParaParam(pfmt, COp.PP_PFLAGS, set ? PfmtId[pfmt].pflags | pflags : PfmtId[pfmt].pflags & ~pflags), repaint);
		}

		/// <summary>Sets the space before and after (twips; -1 keeps one) and between lines: at least that height, or exactly when negative; -9999 keeps the line height.</summary>
		internal bool TerSetParaSpacing(int before, int after, int between, bool repaint)
		{
			return SetParaSpacing(before, after, between, 0, repaint);
		}

		/// <summary>As TerSetParaSpacing, with the line spacing in percent above single (0 single, 50 one and a half, 100 double).</summary>
		internal bool TerSetParaSpacing2(int before, int after, int between, int lineSpacing, bool repaint)
		{
			return SetParaSpacing(before, after, between, lineSpacing, repaint);
		}

		private bool SetParaSpacing(int before, int after, int between, int lineSpacing, bool repaint)
		{
			return par.ApplyParaChange(pfmt =>
			{
				tc.StrPfmt want = PfmtId[pfmt];
				if (before != -1) want.SpaceBefore = before;
				if (after != -1) want.SpaceAfter = after;
				if (between != -9999)
				{
					want.SpaceBetween = between;
					want.LineSpacing = lineSpacing;
					want.flags &= ~(int)ParagraphInfo.DoubleSpace;
				}
				return par.GetParaId(ref want);
			}, repaint);
		}

		/// <summary>Sets the text flow of the paragraphs: 0 the section's, 1 left to right, 2 right to left; the flow is the one passed (no file holds its dialog, and callers pass false).</summary>
		internal void TerSetParaTextFlow(bool dialog, int flow, bool repaint)
		{
			par.ApplyParaChange(pfmt => par.SetParaParam(pfmt, COp.PP_FLOW, flow), repaint);
		}

		internal void ClearAllTabs(bool repaint)
		{
			par.ApplyParaChange(pfmt => par.SetParaParam(pfmt, COp.PP_TAB_ID, 0), repaint);
		}

		/// <summary>Each run of paragraph marks, line breaks and tabs in the selection becomes one space (none beside a space); the selection stays on the text.</summary>
		internal void RemoveReturnsAndTabs()
		{
			int from, to;
			if (!fnt.SelectedRange(out from, out to)) return;
			string doc = misc.DocText();
			to = Math.Min(to, doc.Length - 1);
			int end = to;
			for (int at = to - 1; at >= from; at--)
			{
				if (!IsBreak(doc[at])) continue;
				int first = at;
				while (first > from && IsBreak(doc[first - 1])) first--;
				bool spaced = (first > 0 && doc[first - 1] == ' ') || doc[at + 1] == ' ';
				end += misc.ReplaceRange(first, at + 1, spaced ? "" : " ") - (at + 1 - first);
				at = first;
			}
			PaintFlag = 4;
			draw.SelectTerText(from, -1, end, -1, IsHandleCreated);
		}

		private bool IsBreak(char ch) { return ch == ParaChar || ch == '\t' || ch == 15; }
		#endregion

		#region Search and replace
		/// <summary>Searches and replaces by the SearchFlags bits (see CMisc.SearchReplace); false when nothing is found.</summary>
		internal bool TerSearchReplace(ref string search, string replace, int flags, int startPos, ref int endPos, out int replaceCount)
		{
			return misc.SearchReplace(ref search, replace, flags, startPos, ref endPos, out replaceCount);
		}

		/// <summary>As TerSearchReplace: the offset found when searching, the number of replacements when replacing, -1 when nothing is found.</summary>
		internal int TerSearchReplace2(string search, string replace, int flags, int startPos, int endPos)
		{
			int count;
			if (!misc.SearchReplace(ref search, replace, flags, startPos, ref endPos, out count)) return -1;
			return (flags & 4) != 0 ? count : endPos;
		}
		#endregion
	}
}
