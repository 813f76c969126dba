using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The state of the commands for menus and tool bars: whether a command can run now, and whether it shows checked.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>
		/// Whether command id can be carried out now: copying needs a selection; the commands that
		/// change the document need a control that is not read-only (cut a selection, delete something
		/// to delete, paste something on the clipboard); the table commands need the cursor in a table.
		/// Moving, selecting, viewing, searching and printing always can.
		/// </summary>
		internal bool TerMenuEnable2(int id)
		{
			if (!TerArg.open) return false;
			bool selected = SelectionLength > 0, write = !TerArg.ReadOnly;
			int caret = pos.TerGetCaretPos(), end = pos.TerRowColToAbs(TotalLines - 1, Math.Max(text[TotalLines - 1].len - 1, 0));
			switch (id)
			{
				case 629: return selected;
				case 628: return selected && write;
				case 606: return write && (selected || caret < end);
				case 607: return write && (selected || caret > 0);
				case 630:
				case 787: return CanPaste();
				case 638: return CanUndo;
				case 747: return CanRedo;
				case 625: return end > 0;
				case 694: return write;
				case 633:
				case 634:
				case 635:
				case 643:
				case 645:
				case 680:
				case 686:
				case 692:
				case 699:
					return true;
			}
			if (id == COp.ID_NEXT_CELL || id == COp.ID_PREV_CELL || (id >= 695 && id <= 705)) return text[CurLine].cid > 0 && (write || id < 694);
			if (CMnu.IsNavigation(id)) return true;
			return write;
		}

		/// <summary>Whether command id shows checked: the paragraph's alignment and list, the views that are on (the table grid too), the input format's styles.</summary>
		internal bool TerMenuSelect2(int id)
		{
			if (!TerArg.open) return false;
			tc.StrPfmt pfmt = PfmtId[text[CurLine].pfmt];
			bool list = pfmt.BltId > 0 && pfmt.BltId < TerBlt.Length;
			int style = TerFont[io.InputFont()].style;
			switch (id)
			{
				case 657: return (pfmt.flags & (int)ParagraphInfo.Centered) != 0;
				case 658: return (pfmt.flags & (int)ParagraphInfo.RightAligned) != 0;
				case 663: return (pfmt.flags & (int)ParagraphInfo.Justified) != 0;
				case 772: return (pfmt.flags & ((int)ParagraphInfo.Centered | (int)ParagraphInfo.RightAligned | (int)ParagraphInfo.Justified)) == 0;
				case 729: return list && TerBlt[pfmt.BltId].IsBullet;
				case 748: return list && !TerBlt[pfmt.BltId].IsBullet;
				case 680: return TerArg.ruler;
				case 686: return ShowHiddenText;
				case 692: return ShowParaMark;
				case 699: return ShowTableGrid;
				case 648: return (style & (int)CharacterStyles.Bold) != 0;
				case 649: return (style & (int)CharacterStyles.Underline) != 0;
				case 650: return (style & (int)CharacterStyles.Italic) != 0;
				case 687: return (style & (int)CharacterStyles.Hidden) != 0;
				case 688: return (style & (int)CharacterStyles.DoubleUnderline) != 0;
				case 774: return (style & (int)CharacterStyles.AllCaps) != 0;
				case 775: return (style & (int)CharacterStyles.SmallCaps) != 0;
			}
			return false;
		}
	}
}
