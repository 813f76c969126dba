/*
 * String helpers for Windows Forms: shortening a backslash-separated path to a pixel width, and
 * turning a key plus modifiers into the text it types.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public static class WAIStringUtility
	{
		#region Methods

		/// <summary>
		/// Keeps the last segment and adds leading segments one by one before '...\', returning the
		/// longest version narrower than maxLength pixels. Returns empty when even the first
		/// candidate is too wide, or when text without a backslash doesn't fit.
		/// </summary>
		public static string Short(this string text, Font font, int maxLength)
		{
			string[] split = text.Split('\\');
			var     sb     = new System.Text.StringBuilder(text.Length);

			string shorter = split[split.Length - 1];
			string res     = "";
			var    checkee = TextRenderer.MeasureText(text, font);
			if (checkee.Width < maxLength)
				return text;
			for (int i = 0; i < split.Length - 1; i++)
			{
				sb.Append(split[i] + "\\");
				var newWidth = TextRenderer.MeasureText(sb.ToString() + @"...\" + shorter, font);
				if (newWidth.Width >= maxLength)
					return res;
				res = sb.ToString() + @"...\" + shorter;
			}
			return res;
		}

		public static string ToChar(this Keys key, Keys modifierKeys)
		{
			var kb = new StringBuilder(256);
			var bn = new byte[256];
			if (modifierKeys.HasFlag(Keys.Shift))
				bn[16] = 0xFF;
			if (modifierKeys.HasFlag(Keys.Control))
			{
				bn[17] = 0xFF;
				bn[18] = 0xFF;
			}
			NativeMethods.ToUnicode((uint) key, 0, bn, kb, 256, 0);
			return kb.ToString();
		}

		#endregion
	}
}
