using System;

namespace ZenlaNia.Controls.WordProcessor
{
	internal partial class CMnu
	{
		/// <summary>
		/// Carries out a formatting or search command (MenuCommand ids): a character style toggles on
		/// the selection (or for the text typed next), alignments, indents and the paragraph reset apply
		/// to the paragraphs the selection touches, SearchForward/SearchBackward find the text
		/// TerSetSearchString kept. False for an id that is none of these.
		/// </summary>
		internal bool ProcessFormatCommand(int id)
		{
			int step = e.DefTabWidth > 0 ? e.DefTabWidth : 720;
			switch ((MenuCommand)id)
			{
				case MenuCommand.FormatResetCharacterAttributes: return ResetCharFormat();
				case MenuCommand.FormatCharacterBold: return ToggleStyle(FNT_BOLD);
				case MenuCommand.FormatCharacterUnderline: return ToggleStyle(FNT_ULINE);
				case MenuCommand.FormatCharacterItalic: return ToggleStyle(FNT_ITALIC);
				case MenuCommand.FormatCharacterHidden: return ToggleStyle(FNT_HIDDEN);
				case MenuCommand.FormatCharacterDoubleUnderline: return ToggleStyle(FNT_ULINED);
				case MenuCommand.FormatCharacterAllCaps: return ToggleStyle((int)CharacterStyles.AllCaps);
				case MenuCommand.FormatCharacterSmallCaps: return ToggleStyle((int)CharacterStyles.SmallCaps);
				case MenuCommand.FormatResetParagraphAttributes: return e.par.ApplyParaChange(ResetParaFormat, true);
				case MenuCommand.FormatParagraphLeftAlign: return e.SetTerParaFmt((int)ParagraphInfo.LeftAligned, true, true);
				case MenuCommand.FormatParagraphCenter: return e.SetTerParaFmt((int)ParagraphInfo.Centered, true, true);
				case MenuCommand.FormatParagraphRightAlign: return e.SetTerParaFmt((int)ParagraphInfo.RightAligned, true, true);
				case MenuCommand.FormatParagraphJustify: return e.SetTerParaFmt((int)ParagraphInfo.Justified, true, true);
				case MenuCommand.FormatParagraphCreateOrIncrementLeftIndentation: return e.par.ParaIndentTwips(step, 0, 0, true);
				case MenuCommand.FormatParagraphDecrementLeftIndentation: return e.par.ParaIndentTwips(-step, 0, 0, true);
				// The following lines move one step right; the first line stays where it is.
				case MenuCommand.FormatParagraphCreateOrIncrementHangingIndentation: return e.par.ParaIndentTwips(step, 0, -step, true);
				// Bullets and numbering turn on for the selection's paragraphs, or off when the cursor's has them already.
				case MenuCommand.FormatParagraphBullets: return e.par.TerSetListBullet(!e.TerMenuSelect2(id), 23, 0, 1, "", "", true);
				case MenuCommand.FormatParagraphNumbering: return e.par.TerSetListBullet(!e.TerMenuSelect2(id), 0, 0, 1, "", "", true);
				// The control's toolbar (ShowToolBar) comes or goes.
				case (MenuCommand)681: return e.bar.TerRecreateToolbar(!e.TerArg.ToolBar);
				case MenuCommand.SearchForward: return e.misc.FindNext(false);
				case MenuCommand.SearchBackward: return e.misc.FindNext(true);
				default: return false;
			}
		}

		/// <summary>Turns the style bits off when every selected character has them, else on.</summary>
		private bool ToggleStyle(int style)
		{
			return e.SetTerCharStyle(style, !e.fnt.HasStyle(style), true);
		}

		/// <summary>Gives the selection the default format; fields, hyperlinks, the language and the spell check's marks stay.</summary>
		private bool ResetCharFormat()
		{
			return e.fnt.ApplyFontChange((ref tc.StrFont f) =>
			{
				tc.StrFont plain = e.TerFont[0];
				plain.FieldId = f.FieldId;
				plain.FieldCode = f.FieldCode;
				plain.style = f.style & (int)CharacterStyles.Hyperlink;
				plain.lang = f.lang;
				plain.flags = f.flags;
				f = plain;
			}, true);
		}

		/// <summary>The default paragraph format; a header or footer paragraph stays one.</summary>
		private int ResetParaFormat(int pfmt)
		{
			tc.StrPfmt plain = e.PfmtId[0];
			plain.flags |= e.PfmtId[pfmt].flags & PAGE_HDR_FTR;
			return GetParaId(ref plain);
		}
	}
}
