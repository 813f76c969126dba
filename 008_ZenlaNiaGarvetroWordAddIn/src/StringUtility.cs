/*
 * Shortens backslash-separated paths to fit a pixel width, turns a key plus modifiers into the
 * text it types, and decodes base64 UTF-8 text. The methods share no state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public static class StringUtility
	{
		#region Methods

		public static string Short(this string text, Font font, int maxLength)
		{
			var splittedText = text.Split('\\');
			var sb = new StringBuilder(text.Length);
			var lastFolder = splittedText[splittedText.Length - 1];
			var shortText = "";
			// Text narrower than maxLength comes back unchanged. Otherwise leading segments are
			// added one at a time, keeping the last prefix plus "...\" and the final segment that
			// still fits.
			if (TextRenderer.MeasureText(text, font).Width < maxLength)
			{
				return text;
			}
			else
			{
				for (var i = 0; i < splittedText.Length - 1; i++)
				{
					sb.Append(splittedText[i] + @"\");
					if (TextRenderer.MeasureText(sb.ToString() + @"...\" + lastFolder, font).Width < maxLength)
					{
						shortText = sb.ToString() + @"...\" + lastFolder;
					}
					else
					{
						return shortText;
					}
				}
				// The result is empty when the text has no backslash or no prefix fits.
				return shortText;
			}
		}

		public static string ToChar(this Keys key, Keys modifierKeys)
		{
			var sb = new StringBuilder(256);
			var keyboardState = new byte[256];
			if (modifierKeys.Has(Keys.Shift)) keyboardState[(int)(Keys.ShiftKey)] = 0xff;
			// Control marks both ControlKey and Menu (Alt) as down in the 256-entry state table
			// given to ToUnicode.
			if (modifierKeys.Has(Keys.Control))
			{
				keyboardState[(int)(Keys.ControlKey)] = 0xff;
				keyboardState[(int)(Keys.Menu)] = 0xff;
			}
			NativeMethods.ToUnicode((uint)key, 0, keyboardState, sb, 256, 0);
			return sb.ToString();
		}

		/// <summary>
		/// The text that base64 holds in UTF-8, as the placeholder fields store their JSON.
		/// </summary>
		public static string DecodeFrom64(string encodedData)
		{
			// Malformed base64 throws FormatException.
			return Encoding.UTF8.GetString(System.Convert.FromBase64String(encodedData));
		}

		#endregion
	}
}
