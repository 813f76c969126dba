using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Dashes typed as two hyphens: where they are on for the language of the text (0 every
	/// language), a hyphen typed after a hyphen makes the two a dash, an en dash at level 1 and an em
	/// dash at level 2.
	/// </summary>
	internal partial class CDash : COp
	{
		internal CDash(WordProcessorControl Tern) : base(Tern) { }

		/// <summary>The dash level of each language turned on; 0 stands for every language.</summary>
		private readonly Dictionary<int, int> levels = new Dictionary<int, int>();

		/// <summary>Turns the dashes of language lang (0 every language) on at level (1 en dash, 2 em dash) or off.</summary>
		internal bool TerEnableDashes(int lang, int level, bool enable)
		{
			if (!enable) return levels.Remove(lang);
			if (level < 1 || level > 2) return false;
			levels[lang] = level;
			return true;
		}

		/// <summary>
		/// Before ch is typed at the cursor: a hyphen after a hyphen of a language with dashes on turns
		/// that hyphen into the dash; true when it did, and ch is not to be typed.
		/// </summary>
		internal bool TypeDash(char ch)
		{
			int line = e.CurLine, col = e.CurCol, level;
			if (ch != '-' || levels.Count == 0 || e.HilightType != HI_NONE || col == 0 || e.text[line].txt[col - 1] != '-') return false;
			if (!levels.TryGetValue(e.TerFont[GetCurCfmt(line, col - 1)].lang, out level) && !levels.TryGetValue(0, out level)) return false;
			e.ud.TerSaveUndo(line, col - 1, line, col, 'F');
			e.text[line].txt[col - 1] = level == 2 ? '\u2014' : '\u2013';
			return e.fnt.Reformat(line, 1, true);
		}
	}
}
