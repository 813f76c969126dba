/*
 * Captures a text run's color, font name, floored size and derived bold and italic flags from a
 * PDFTron style, and compares styles by value through Equals, the == and != operators and
 * GetHashCode.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Pdf.Analysis
{
	public class FontStyle : IEquatable<FontStyle>
	{
		public FontStyle(pdftron.PDF.TextExtractor.Style style)
		{
			Color = style.GetColor();
			FontName = style.GetFontName();
			// Size is floored before conversion, so 11.9 and 11.2 both become 11 and compare
			// equal.
			FontSize = Convert.ToInt32(Math.Floor(style.GetFontSize()));

			// Bold comes from a weight above 650 or from the font name containing Bold, Heavy or
			// Black in any case; a weight of exactly 650 alone does not count.
			Bold = (style.GetWeight() > 650) ||
				(FontName.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) != -1) ||
				(FontName.IndexOf("Heavy", StringComparison.OrdinalIgnoreCase) != -1) ||
				(FontName.IndexOf("Black", StringComparison.OrdinalIgnoreCase) != -1);

			Italic = (style.IsItalic()) ||
				(FontName.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) != -1) ||
				(FontName.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) != -1);
		}

		/// <summary>
		/// The constructor does not set this, so it stays false unless assigned internally.
		/// </summary>
		public bool AllCaps { get; internal set; }

		public bool Bold { get; private set; }

		public Color Color { get; private set; }

		public string FontName { get; private set; }

		public Int32 FontSize { get; private set; }

		internal Boolean IsTitle
		{
			get
			{
				return false;
			}
		}

		public bool Italic { get; private set; }

		#region Equality operator

		public bool Equals(FontStyle other)
		{
			if (other == null)
				return false;

			// Font names compare ignoring case, so "Arial" and "ARIAL" match.
			return (
				this.AllCaps == other.AllCaps &&
				this.Bold == other.Bold &&
				this.Color == other.Color &&
				this.FontName.Equals(other.FontName, StringComparison.OrdinalIgnoreCase) &&
				this.FontSize == other.FontSize &&
				this.Italic == other.Italic
				);
		}

		public override bool Equals(Object other)
		{
			return Equals(other as FontStyle);
		}

		public override int GetHashCode()
		{
			return this.AllCaps.GetHashCode() |
				this.Bold.GetHashCode() |
				this.Color.GetHashCode() |
				this.FontName.GetHashCode() |
				this.FontSize.GetHashCode() |
				this.Italic.GetHashCode();
		}

		public static Boolean operator !=(FontStyle x, FontStyle y)
		{
			if (x is null && y is null)
				return false;
			if (x is null || y is null)
				return true;

			// Delegates to == after the null cases, so both operators agree.
			return !(x == y);
		}

		public static Boolean operator ==(FontStyle x, FontStyle y)
		{
			if (x is null && y is null)
				return true;
			if (x is null || y is null)
				return false;

			return (x.AllCaps == y.AllCaps &&
				x.Bold == y.Bold &&
				x.Color == y.Color &&
				x.FontName.Equals(y.FontName, StringComparison.OrdinalIgnoreCase) &&
				x.FontSize == y.FontSize &&
				x.Italic == y.Italic);
		}

		#endregion Equality operator
	}
}
