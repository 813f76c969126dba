/*
 * Holds the program's fixed colour palette as static read-only properties, each built once when
 * the class is first used and then returned unchanged by its getter. The annotation colours come
 * in pairs where the 50 variant is derived from its 100 variant through Half, so the two always
 * share red, green and blue. GetColor turns a KnownColorIdentifier into one of the scheme or line
 * colours for code that stores a colour by identifier.
 */
using System;
using System.Drawing;

namespace ZenlaNia.Drawing
{
	/// <summary>
	/// The program's colours: colour scheme shades, lines, fonts, links, menu icons and the annotation
	/// colours (each at full opacity, suffix 100, and at half opacity, suffix 50).
	/// </summary>
	public static class KnownColors
	{
		#region Colour schemes

		/// <summary>
		/// The three-argument Color.FromArgb gives full opacity (alpha 255); each scheme runs from
		/// its lightest shade to DarkDark, its strongest.
		/// </summary>
		public static Color LightBrown { get; } = Color.FromArgb(245, 240, 230);
		public static Color MiddleBrown { get; } = Color.FromArgb(230, 220, 200);
		public static Color DarkBrown { get; } = Color.FromArgb(205, 190, 160);
		public static Color DarkDarkBrown { get; } = Color.FromArgb(150, 125, 90);

		public static Color LightBlue { get; } = Color.FromArgb(235, 242, 250);
		public static Color MiddleBlue { get; } = Color.FromArgb(215, 228, 245);
		public static Color DarkBlue { get; } = Color.FromArgb(180, 202, 232);
		public static Color DarkDarkBlue { get; } = Color.FromArgb(80, 120, 180);

		#endregion

		#region Lines, fonts, links

		/// <summary>
		/// DarkLineGray and Gray hold the same value (160, 160, 160) but are separate properties,
		/// so either can change without the other.
		/// </summary>
		public static Color LineGray { get; } = Color.FromArgb(200, 200, 200);
		public static Color LightLineGray { get; } = Color.FromArgb(225, 225, 225);
		public static Color DarkLineGray { get; } = Color.FromArgb(160, 160, 160);

		public static Color FontBlack { get; } = Color.FromArgb(30, 30, 30);
		public static Color FontGray { get; } = Color.FromArgb(128, 128, 128);
		public static Color Gray { get; } = Color.FromArgb(160, 160, 160);
		public static Color TitleRed { get; } = Color.FromArgb(170, 30, 30);
		public static Color TitleBlue { get; } = Color.FromArgb(40, 80, 140);
		public static Color LinkBlue { get; } = Color.FromArgb(0, 102, 204);

		public static Color MarkupStatusBarWarning { get; } = Color.FromArgb(255, 235, 156);

		#endregion

		#region Menu icons and tools

		public static Color MenuIconBackground { get; } = Color.FromArgb(250, 250, 250);
		public static Color MenuIconBorder { get; } = Color.FromArgb(170, 170, 170);
		public static Color MenuIconPressed { get; } = Color.FromArgb(220, 220, 220);

		/// <summary>
		/// The four-argument form takes alpha first: 64 of 255 is about a quarter opaque, so
		/// whatever lies under a tool selection still shows through.
		/// </summary>
		public static Color ToolSelection { get; } = Color.FromArgb(64, 51, 153, 255);

		#endregion

		#region Annotations

		/// <summary>
		/// Static property initializers run in text order, so each 100 colour must stay above its
		/// 50 partner; moved below it, Half would read Color.Empty and yield a half-transparent
		/// black.
		/// </summary>
		public static Color AnnotationDirectQuotation100 { get; } = Color.FromArgb(255, 236, 120);
		public static Color AnnotationDirectQuotation50 { get; } = Half(AnnotationDirectQuotation100);
		public static Color AnnotationIndirectQuotation100 { get; } = Color.FromArgb(170, 220, 140);
		public static Color AnnotationIndirectQuotation50 { get; } = Half(AnnotationIndirectQuotation100);
		public static Color AnnotationIndirectQuotationBorder100 { get; } = Color.FromArgb(90, 160, 60);
		public static Color AnnotationIndirectQuotationBorder50 { get; } = Half(AnnotationIndirectQuotationBorder100);
		public static Color AnnotationSummary100 { get; } = Color.FromArgb(150, 200, 240);
		public static Color AnnotationSummary50 { get; } = Half(AnnotationSummary100);
		public static Color AnnotationSummaryBorder100 { get; } = Color.FromArgb(60, 130, 200);
		public static Color AnnotationSummaryBorder50 { get; } = Half(AnnotationSummaryBorder100);
		public static Color AnnotationComment100 { get; } = Color.FromArgb(250, 190, 120);
		public static Color AnnotationComment50 { get; } = Half(AnnotationComment100);
		public static Color AnnotationCommentBorder100 { get; } = Color.FromArgb(220, 130, 40);
		public static Color AnnotationCommentBorder50 { get; } = Half(AnnotationCommentBorder100);
		public static Color AnnotationQuickReference100 { get; } = Color.FromArgb(200, 170, 230);
		public static Color AnnotationQuickReference50 { get; } = Half(AnnotationQuickReference100);
		public static Color AnnotationTaskItem100 { get; } = Color.FromArgb(240, 150, 150);
		public static Color AnnotationTaskItem50 { get; } = Half(AnnotationTaskItem100);
		public static Color AnnotationTaskItemBorder100 { get; } = Color.FromArgb(200, 60, 60);
		public static Color AnnotationTaskItemBorder50 { get; } = Half(AnnotationTaskItemBorder100);
		public static Color AnnotationUnknownType100 { get; } = Color.FromArgb(210, 210, 210);
		public static Color AnnotationUnknownType50 { get; } = Half(AnnotationUnknownType100);
		public static Color AnnotationUnknownTypeBorder100 { get; } = Color.FromArgb(140, 140, 140);
		public static Color AnnotationUnknownTypeBorder50 { get; } = Half(AnnotationUnknownTypeBorder100);
		public static Color AnnotationHighlightYellow100 { get; } = Color.FromArgb(255, 255, 0);
		public static Color AnnotationHighlightYellow50 { get; } = Half(AnnotationHighlightYellow100);
		/// <summary>
		/// This colour has no full-opacity property; its half-opacity value is built from an inline
		/// colour.
		/// </summary>
		public static Color AnnotationHighlightRed50 { get; } = Half(Color.FromArgb(255, 80, 80));

		#endregion

		#region Methods

		/// <summary>
		/// The colour that the identifier names.
		/// </summary>
		public static Color GetColor(KnownColorIdentifier identifier)
		{
			// Only the eleven scheme and line colours are mapped; any other identifier throws
			// ArgumentOutOfRangeException carrying the value that was passed.
			switch (identifier)
			{
				case KnownColorIdentifier.LightBrown: return LightBrown;
				case KnownColorIdentifier.MiddleBrown: return MiddleBrown;
				case KnownColorIdentifier.DarkBrown: return DarkBrown;
				case KnownColorIdentifier.DarkDarkBrown: return DarkDarkBrown;
				case KnownColorIdentifier.LightBlue: return LightBlue;
				case KnownColorIdentifier.MiddleBlue: return MiddleBlue;
				case KnownColorIdentifier.DarkBlue: return DarkBlue;
				case KnownColorIdentifier.DarkDarkBlue: return DarkDarkBlue;
				case KnownColorIdentifier.LineGray: return LineGray;
				case KnownColorIdentifier.LightLineGray: return LightLineGray;
				case KnownColorIdentifier.DarkLineGray: return DarkLineGray;
				default: throw new ArgumentOutOfRangeException(nameof(identifier), identifier, null);
			}
		}

		/// <summary>
		/// Keeps red, green and blue and replaces alpha with 128 of 255, about 50%; for example
		/// (255, 236, 120) becomes A=128, R=255, G=236, B=120. Any alpha the input had is
		/// discarded.
		/// </summary>
		static Color Half(Color color) => Color.FromArgb(128, color);

		#endregion
	}
}
