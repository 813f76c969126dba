// Stands in for Aspose.Words (paid licence, not used): paragraph format, page setup and styles.
using System.Collections.Generic;

namespace Aspose.Words
{
	public enum ParagraphAlignment
	{
		Left, Center, Right, Justify
	}

	public enum LineSpacingRule
	{
		AtLeast, Exactly, Multiple
	}

	public enum StyleIdentifier
	{
		Normal, Heading1, Heading2, Heading3, Title, Subtitle, FootnoteText, FootnoteReference, Hyperlink, User = 4094
	}

	public enum PaperSize
	{
		A3, A4, A5, B4, B5, EnvelopeDL, Executive, Folio, Ledger, Legal, Letter, Paper10x14, Paper11x17, Quarto, Statement, Tabloid, Custom
	}

	public enum Orientation
	{
		Portrait, Landscape
	}

	public class ParagraphFormat
	{
		public ParagraphAlignment Alignment { get; set; }

		/// <summary>In points; with the Multiple rule 12 points are one line.</summary>
		public double LineSpacing { get; set; } = 12;

		public LineSpacingRule LineSpacingRule { get; set; } = LineSpacingRule.Multiple;

		public double FirstLineIndent { get; set; }

		public double LeftIndent { get; set; }

		public double RightIndent { get; set; }

		public double SpaceAfter { get; set; }

		public double SpaceBefore { get; set; }

		/// <summary>
		/// Only stored here: in Aspose.Words, setting the style identifier applies that style, so
		/// the paragraph reads its unset formatting from it. Here the other properties keep their
		/// own values and no style is looked up.
		/// </summary>
		public StyleIdentifier StyleIdentifier { get; set; } = StyleIdentifier.Normal;

		internal void CopyFrom(ParagraphFormat other)
		{
			Alignment = other.Alignment;
			LineSpacing = other.LineSpacing;
			LineSpacingRule = other.LineSpacingRule;
			FirstLineIndent = other.FirstLineIndent;
			LeftIndent = other.LeftIndent;
			RightIndent = other.RightIndent;
			SpaceAfter = other.SpaceAfter;
			SpaceBefore = other.SpaceBefore;
			StyleIdentifier = other.StyleIdentifier;
		}
	}

	/// <summary>Paper size and orientation; the page width and height (points) follow a named size and the orientation.</summary>
	public class PageSetup
	{
		private static readonly Dictionary<PaperSize, (double Width, double Height)> paperSizes = new Dictionary<PaperSize, (double, double)>
		{
			[PaperSize.A3] = (841.9, 1190.55), [PaperSize.A4] = (595.3, 841.9), [PaperSize.A5] = (419.55, 595.3),
			[PaperSize.B4] = (708.65, 1000.65), [PaperSize.B5] = (498.9, 708.65), [PaperSize.EnvelopeDL] = (311.8, 623.6),
			[PaperSize.Executive] = (522, 756), [PaperSize.Folio] = (612, 936), [PaperSize.Ledger] = (1224, 792),
			[PaperSize.Legal] = (612, 1008), [PaperSize.Letter] = (612, 792), [PaperSize.Paper10x14] = (720, 1008),
			[PaperSize.Paper11x17] = (792, 1224), [PaperSize.Quarto] = (609.5, 779.5), [PaperSize.Statement] = (396, 612),
			[PaperSize.Tabloid] = (792, 1224),
		};

		private PaperSize _paperSize = PaperSize.Letter;
		private Orientation _orientation;

		public double PageWidth { get; set; } = 612;

		public double PageHeight { get; set; } = 792;

		public PaperSize PaperSize
		{
			get => _paperSize;
			set
			{
				_paperSize = value;
				if(paperSizes.TryGetValue(value, out var size))
				{
					var landscape = _orientation == Orientation.Landscape;
					PageWidth = landscape ? size.Height : size.Width;
					PageHeight = landscape ? size.Width : size.Height;
				}
			}
		}

		public Orientation Orientation
		{
			get => _orientation;
			set
			{
				if(value != _orientation && (value == Orientation.Landscape) != (PageWidth > PageHeight))
				{
					var width = PageWidth;
					PageWidth = PageHeight;
					PageHeight = width;
				}
				_orientation = value;
			}
		}
	}

	public class Style
	{
		internal Style(StyleIdentifier styleIdentifier, Font baseFont)
		{
			StyleIdentifier = styleIdentifier;
			Font = new Font(() => baseFont);
			ParagraphFormat = new ParagraphFormat { StyleIdentifier = styleIdentifier };
		}

		public StyleIdentifier StyleIdentifier { get; }

		public Font Font { get; }

		public ParagraphFormat ParagraphFormat { get; }
	}

	/// <summary>The document's styles by identifier; every style other than Normal inherits Normal's font.</summary>
	public class StyleCollection
	{
		private readonly Dictionary<StyleIdentifier, Style> _styles = new Dictionary<StyleIdentifier, Style>();

		public Style this[StyleIdentifier styleIdentifier]
		{
			get
			{
				if(!_styles.TryGetValue(styleIdentifier, out var style))
				{
					// A style made here sets no formatting of its own and reads all font
					// attributes from Normal, unlike Aspose.Words, whose built-in styles such as
					// Heading1 come with their own font and paragraph settings.
					style = new Style(styleIdentifier, styleIdentifier == StyleIdentifier.Normal ? null : this[StyleIdentifier.Normal].Font);
					_styles[styleIdentifier] = style;
				}
				return style;
			}
		}
	}
}
