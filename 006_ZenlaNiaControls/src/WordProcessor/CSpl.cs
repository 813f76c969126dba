using System;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Spell checking of the whole document and the spell-as-you-type object. The checker is the
	/// control's SpellEngine; a SpellEngine given as the spell-as-you-type object becomes it. The
	/// spell-as-you-type add-on's key is kept and accepted nowhere.
	/// </summary>
	internal partial class CSpl : COp
	{
		internal CSpl(WordProcessorControl Tern) : base(Tern) { }

		private object spellTime;

		/// <summary>The object TerInitSpellTime was given, else the control's SpellEngine.</summary>
		internal object TerGetSpellTimeObject() { return spellTime ?? e.SpellEngine; }

		/// <summary>Keeps the spell-as-you-type object; a SpellEngine checks the words as they are shown from now on.</summary>
		internal bool TerInitSpellTime(object st)
		{
			spellTime = st;
			ZenlaNia.WordProcessing.SpellCheck.SpellEngine engine = st as ZenlaNia.WordProcessing.SpellCheck.SpellEngine;
			if (engine == null) return false;
			e.SpellEngine = engine;
			e.IsAutoSpellCheckEnabled = true;
			e.TerFlags4 |= 256; // the painter draws the wavy line under the marked words
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			return true;
		}

		internal bool TerSpellCheck(bool stopAfterFirst, bool msg)
		{
			bool cancelled;
			return TerSpellCheck2(stopAfterFirst, msg, out cancelled);
		}

		/// <summary>
		/// Checks every line of the document with the SpellEngine and marks the misspelt words; with
		/// stopAfterFirst the first misspelt word is selected and the check stops there (cancelled).
		/// With msg the user hears when the check is over. False without a SpellEngine.
		/// </summary>
		internal bool TerSpellCheck2(bool stopAfterFirst, bool msg, out bool cancelled)
		{
			cancelled = false;
			if (e.SpellEngine == null) return false;
			int editLine = e.EditLine;
			e.EditLine = -1;
			try
			{
				for (int l = 0; l < e.TotalLines; l++)
				{
					e.PerformAutoSpellCheck(l);
					if (!stopAfterFirst) continue;
					for (int i = 0; i < e.text[l].len; i++)
					{
						if (False(e.TerFont[GetCurCfmt(l, i)].flags & e.NoProofingLanguageId)) continue;
						int end = i;
						while (end < e.text[l].len && True(e.TerFont[GetCurCfmt(l, end)].flags & e.NoProofingLanguageId)) end++;
						e.draw.SelectTerText(l, i, l, end, true);
						cancelled = true;
						return true;
					}
				}
			}
			finally { e.EditLine = editLine; }
			e.PaintFlag = 4;
			if (e.IsHandleCreated) e.Invalidate();
			if (msg && e.UseWin && !e.InWebServer) ShowMessage(e.misc.MessageText(CMisc.MessageId("MSG_SPELL_OVER")), e.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
			return true;
		}

		/// <summary>The spell-as-you-type add-on's key is kept; no key is accepted.</summary>
		internal static bool TerSetStLicenseKey(string key)
		{
			tc.StnKey = key;
			return false;
		}
	}
}
