using System;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The view commands (ruler, hidden text, paragraph marks) and the page break, page number and header/footer commands of PrintForm's toolbar.</summary>
	internal partial class CMnu
	{
		internal static bool IsViewCommand(int id)
		{
			return id == (int)MenuCommand.InsertPageBreak || id == 677 || id == (int)MenuCommand.ViewRuler || id == (int)MenuCommand.ViewShowHiddenText || id == 692 || id == 719;
		}

		/// <summary>Carries out a view or page command; false for another command.</summary>
		internal bool ProcessViewCommand(int id)
		{
			switch (id)
			{
				case (int)MenuCommand.InsertPageBreak: return e.ctl.TypeChar((char)12);
				case 677: return EndHdrFtrEdit();
				case (int)MenuCommand.ViewRuler: return ToggleRuler();
				case (int)MenuCommand.ViewShowHiddenText:
					// Hidden text takes room while it shows, so the text is wrapped again.
					e.ShowHiddenText = !e.ShowHiddenText;
					return e.wrp.TerRewrap();
				case 692:
					e.ShowParaMark = !e.ShowParaMark;
					return Repaint();
				case 719: return e.fld.TerInsertDynamicField(1, "", null, true);
				default: return false;
			}
		}

		/// <summary>Shows the ruler above the text, or takes it away; the text area follows.</summary>
		private bool ToggleRuler()
		{
			e.InitArg.ruler = e.TerArg.ruler = !e.TerArg.ruler;
			e.draw.GetWinDimension();
			return Repaint();
		}

		/// <summary>The cursor left the headers and footers: they are no longer edited, only shown.</summary>
		private bool EndHdrFtrEdit()
		{
			if (!e.EditPageHdrFtr) return false;
			e.EditPageHdrFtr = false;
			return Repaint();
		}

		private bool Repaint()
		{
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}
	}
}
