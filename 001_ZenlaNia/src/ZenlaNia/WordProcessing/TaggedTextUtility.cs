/*
 * Converts between Aspose.Words documents and tagged text: paragraphs separated by CRLF, with
 * formatting written as inline markup. ToTaggedText passes two callbacks to BuildTaggedText. The
 * CSS path wraps runs in span elements with style declarations, while the HTML path nests tags
 * such as strong and em inside an optional font element. Family and size are tagged only where
 * they differ from the system default font, and only as the settings allow. TaggedTextToDocument
 * goes the other way by wrapping the text in paragraph markup and loading it as HTML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Aspose.Words;

using ZenlaNia.Drawing;

using FontStyle = ZenlaNia.Drawing.FontStyle;

namespace ZenlaNia.WordProcessing;

public static class TaggedTextUtility
{
	#region Fields

	/// <summary>
	/// Two sizes within 0.01 of each other count as equal, for example 9 and 9.005, so tiny
	/// floating-point differences produce no size tag.
	/// </summary>
	private const double FontSizeComparisonEpsilon = 0.01;
	/// <summary>
	/// Captures an opening tag's name and requires a closing tag with the same name later on the
	/// same line, because without Singleline the dot never crosses a newline. For example,
	/// "&lt;b&gt;x&lt;/b&gt;" and "&lt;B&gt;x&lt;/b&gt;" match, but a lone "&lt;br/&gt;" does not.
	/// </summary>
	private static Regex tagRegex = new(@"<\s*([^ >]+)[^>]*>.*?<\s*/\s*\1\s*>", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

	#endregion

	#region Methods

	/// <summary>
	/// Returns true only when the text passes HasTags and contains the property name anywhere,
	/// ignoring case; the property need not sit inside the matched tag.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool HasFontFamilyTags(this string text)
	{
		if(!text.HasTags())
			return false;

		return text.Contains("font-family:", StringComparison.OrdinalIgnoreCase);
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool HasFontSizeTags(this string text)
	{
		if(!text.HasTags())
			return false;

		return text.Contains("font-size:", StringComparison.OrdinalIgnoreCase);
	}

	public static bool HasTags(this string text)
	{
		if(string.IsNullOrEmpty(text))
			return false;

		return tagRegex.IsMatch(text);
	}

	private static bool IsDifferentFontSize(double a, double b) => Math.Abs(a - b) > FontSizeComparisonEpsilon;

	/// <summary>
	/// Besides the default family, any family whose name starts with Arial, such as Arial Narrow,
	/// also counts as default and is never tagged.
	/// </summary>
	private static bool IsNonDefaultFontFamily(Run run, string defaultFontFamilyName) => !run.Font.Name.Equals(defaultFontFamilyName, StringComparison.OrdinalIgnoreCase) && !run.Font.Name.StartsWith("Arial", StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Right-to-left runs are compared by their bidi size, all other runs by their ordinary size.
	/// </summary>
	private static bool IsNonDefaultFontSize(Run run, float defaultFontSize) => run.Font.Bidi ? IsDifferentFontSize(run.Font.SizeBi, defaultFontSize) : IsDifferentFontSize(run.Font.Size, defaultFontSize);

	/// <summary>
	/// fontFamily is set to the run's font name even when false is returned, so callers must check
	/// the result before using it.
	/// </summary>
	private static bool TryGetTaggedFontFamily(Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, out string fontFamily)
	{
		fontFamily = run.Font.Name;

		return settings.TagFontFamily && IsNonDefaultFontFamily(run, defaultFontFamilyName);
	}

	/// <summary>
	/// Sizes are written with the invariant culture, so 10.5 always appears as 10.5 and never as
	/// 10,5.
	/// </summary>
	private static bool TryGetTaggedFontSizeText(Run run, TaggedTextConversionSettings settings, float defaultFontSize, out string fontSizeText)
	{
		fontSizeText = null;

		if(!settings.TagFontSize)
			return false;

		if(run.Font.Bidi)
		{
			if(!IsDifferentFontSize(run.Font.SizeBi, defaultFontSize))
				return false;

			fontSizeText = run.Font.SizeBi.ToString(CultureInfo.InvariantCulture);
			return true;
		}

		if(!IsDifferentFontSize(run.Font.Size, defaultFontSize))
			return false;

		fontSizeText = run.Font.Size.ToString(CultureInfo.InvariantCulture);
		return true;
	}

	/// <summary>
	/// prepareParagraph runs once per paragraph, and its result is passed to appendRun for every
	/// run of that paragraph. A null document, or one without paragraphs, gives an empty string.
	/// </summary>
	private static string BuildTaggedText(Document document, Func<Paragraph, string, float, bool> prepareParagraph, Action<StringBuilder, Run, string, float, bool> appendRun)
	{
		if(document is null)
			return string.Empty;

		// Merges adjacent runs with identical formatting in the caller's document, so each stretch
		// of like text gets one tag instead of many; the document itself is changed.
		document.JoinRunsWithSameFormatting();
		// This is a deep search, so paragraphs at any depth in the node tree are included, in
		// document order.
		var paragraphs = document.GetChildNodes(NodeType.Paragraph, true);

		if(paragraphs.Count == 0)
			return string.Empty;

		var firstParagraph = true;
		var resultStringBuilder = new StringBuilder();
		// Falls back to Segoe UI at size 9 when there is no system default font; runs matching
		// these values get no family or size tag.
		var defaultFontFamilyName = (SystemFonts.DefaultFont?.FontFamily?.Name) ?? "Segoe UI";
		var defaultFontSize = SystemFonts.DefaultFont?.Size ?? 9;

		foreach(Paragraph paragraph in paragraphs)
		{
			// Paragraphs are joined with CRLF, with none before the first or after the last;
			// TaggedTextToDocument turns each CRLF back into a paragraph break.
			if(firstParagraph)
				firstParagraph = false;
			else
				resultStringBuilder.Append("\r\n");

			var paragraphStarted = prepareParagraph(paragraph, defaultFontFamilyName, defaultFontSize);

			foreach(Run run in paragraph.Runs.OfType<Run>())
				appendRun(resultStringBuilder, run, defaultFontFamilyName, defaultFontSize, paragraphStarted);
		}

		return resultStringBuilder.ToString();
	}

	public static string ToTaggedText(this Document document, TaggedTextConversionSettings settings)
	{
		if(!settings.UseCssStyleTags)
			return document.ToHtmlStyleTaggedText(settings);

		return BuildTaggedText(document,
			(paragraph, defaultFontFamilyName, defaultFontSize) => paragraph.IsAnyRunFormatted(settings, defaultFontFamilyName, defaultFontSize),
			(stringBuilder, run, defaultFontFamilyName, defaultFontSize, isFormatted) => stringBuilder.AppendCssStyledRun(run, settings, defaultFontFamilyName, defaultFontSize, isFormatted));
	}

	/// <summary>
	/// A paragraph counts as formatted when any one of its runs does; in the CSS path, only such
	/// paragraphs get their text escaped.
	/// </summary>
	private static bool IsAnyRunFormatted(this Paragraph paragraph, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		return paragraph.Runs.OfType<Run>().Any(run => run.IsRunFormatted(settings, defaultFontFamilyName, defaultFontSize));
	}

	/// <summary>
	/// Uses the same checks as BuildRunFormatCss, so any run that receives a style attribute also
	/// marks its paragraph as formatted. Only single underline is detected.
	/// </summary>
	private static bool IsRunFormatted(this Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		if(settings.TagFontFamily || settings.TagFontSize)
		{
			if(settings.TagFontFamily && IsNonDefaultFontFamily(run, defaultFontFamilyName))
				return true;

			if(settings.TagFontSize && IsNonDefaultFontSize(run, defaultFontSize))
				return true;
		}

		return run.Font.Bold
			|| run.Font.Italic
			|| run.Font.Underline == Underline.Single
			|| run.Font.Superscript
			|| run.Font.Subscript
			|| run.Font.AllCaps
			|| run.Font.SmallCaps
			|| run.Font.StrikeThrough;
	}

	private static void AppendCssStyledRun(this StringBuilder stringBuilder, Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize, bool isFormatted)
	{
		var runStyle = run.BuildRunFormatCss(settings, defaultFontFamilyName, defaultFontSize);

		// Every declaration ends in "; ", so the last two characters are cut. For example,
		// "font-weight:bold; font-style:italic; " becomes "font-weight:bold; font-style:italic".
		if(runStyle.Length != 0)
			stringBuilder.AppendFormat(CultureInfo.InvariantCulture, @"<span style=""{0}"">", runStyle.Substring(0, runStyle.Length - 2));

		var text = run.Text;
		// Swaps Word's non-breaking hyphen and optional hyphen control characters for their
		// Unicode counterparts.
		text = text.Replace('\x1e', '‑');
		text = text.Replace('\x1f', '­');

		// Markup characters are escaped only in formatted paragraphs; in a paragraph with no
		// formatted run, text such as "a<b" is copied unchanged.
		if(isFormatted)
			text = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

		stringBuilder.Append(text);

		if(runStyle.Length != 0)
			stringBuilder.Append("</span>");
	}

	private static string BuildRunFormatCss(this Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		var formatStringBuilder = new StringBuilder();

		AppendFontFamilyAndSizeCss(formatStringBuilder, run, settings, defaultFontFamilyName, defaultFontSize);
		AppendTextDecorationCss(formatStringBuilder, run);

		return formatStringBuilder.ToString();
	}

	private static void AppendFontFamilyAndSizeCss(StringBuilder formatStringBuilder, Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		if(TryGetTaggedFontFamily(run, settings, defaultFontFamilyName, out var fontFamily))
			formatStringBuilder.AppendFormat(CultureInfo.InvariantCulture, "font-family:{0}; ", fontFamily);

		if(TryGetTaggedFontSizeText(run, settings, defaultFontSize, out var fontSizeText))
			formatStringBuilder.Append("font-size:").Append(fontSizeText).Append("pt; ");
	}

	private static void AppendTextDecorationCss(StringBuilder formatStringBuilder, Run run)
	{
		if(run.Font.Bold)
			formatStringBuilder.Append("font-weight:bold; ");

		if(run.Font.Italic)
			formatStringBuilder.Append("font-style:italic; ");

		if(run.Font.Underline == Underline.Single)
			formatStringBuilder.Append("text-decoration:underline; ");

		if(run.Font.Superscript)
			formatStringBuilder.Append("vertical-align: super; ");

		if(run.Font.Subscript)
			formatStringBuilder.Append("vertical-align: sub; ");

		if(run.Font.AllCaps)
			formatStringBuilder.Append("text-transform:uppercase; ");

		if(run.Font.SmallCaps)
			formatStringBuilder.Append("font-variant:small-caps; ");

		// With underline also set, this combined value comes after the earlier underline
		// declaration, and since the later CSS declaration wins, both decorations show.
		if(run.Font.StrikeThrough)
			formatStringBuilder.Append(run.Font.Underline == Underline.Single ? "text-decoration:underline line-through; " : "text-decoration:line-through; ");
	}

	private static string ToHtmlStyleTaggedText(this Document document, TaggedTextConversionSettings settings)
	{
		// The paragraph callback always returns false because this style escapes every run's text
		// regardless.
		return BuildTaggedText(document,
			(_, _, _) => false,
			(stringBuilder, run, defaultFontFamilyName, defaultFontSize, _) => stringBuilder.AppendHtmlStyledRun(run, settings, defaultFontFamilyName, defaultFontSize));
	}

	/// <summary>
	/// Writes font, strong, em, sub, sup and u in that order, then the escaped text, then the same
	/// tags closed in reverse. All caps, small caps and strikethrough are not written in this
	/// style.
	/// </summary>
	private static void AppendHtmlStyledRun(this StringBuilder stringBuilder, Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		var runStyle = run.BuildFontFaceAndSizeAttributes(settings, defaultFontFamilyName, defaultFontSize);

		if(runStyle.Length != 0)
			stringBuilder.AppendFormat(CultureInfo.InvariantCulture, @"<font {0}>", runStyle);

		stringBuilder.AppendOpeningTags(run);

		var text = run.Text;
		text = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

		stringBuilder.Append(text);
		stringBuilder.AppendClosingTags(run);

		if(runStyle.Length != 0)
			stringBuilder.Append("</font>");
	}

	private static string BuildFontFaceAndSizeAttributes(this Run run, TaggedTextConversionSettings settings, string defaultFontFamilyName, float defaultFontSize)
	{
		var runStyleFormatStringBuilder = new StringBuilder();
		var isNonDefaultFontFamily = TryGetTaggedFontFamily(run, settings, defaultFontFamilyName, out var fontFamily);
		var isNonDefaultFontSize = TryGetTaggedFontSizeText(run, settings, defaultFontSize, out var fontSizeText);

		if(isNonDefaultFontFamily)
			runStyleFormatStringBuilder.Append(@" face=""").Append(fontFamily).Append('"');

		if(isNonDefaultFontSize)
			runStyleFormatStringBuilder.Append(@" size=""").Append(fontSizeText).Append(@"pt""");

		return runStyleFormatStringBuilder.ToString();
	}

	private static void AppendOpeningTags(this StringBuilder stringBuilder, Run run)
	{
		if(run.Font.Bold)
			stringBuilder.Append("<strong>");

		if(run.Font.Italic)
			stringBuilder.Append("<em>");

		if(run.Font.Subscript)
			stringBuilder.Append("<sub>");

		if(run.Font.Superscript)
			stringBuilder.Append("<sup>");

		if(run.Font.Underline == Underline.Single)
			stringBuilder.Append("<u>");
	}

	/// <summary>
	/// Closes tags in exactly the reverse order of AppendOpeningTags so they stay properly nested;
	/// changing one order means changing the other.
	/// </summary>
	private static void AppendClosingTags(this StringBuilder stringBuilder, Run run)
	{
		if(run.Font.Underline == Underline.Single)
			stringBuilder.Append("</u>");

		if(run.Font.Superscript)
			stringBuilder.Append("</sup>");

		if(run.Font.Subscript)
			stringBuilder.Append("</sub>");

		if(run.Font.Italic)
			stringBuilder.Append("</em>");

		if(run.Font.Bold)
			stringBuilder.Append("</strong>");
	}

	/// <summary>
	/// A null run gives Regular; otherwise each flag set on the run's font is OR'd in, so a bold
	/// italic run gives Bold | Italic.
	/// </summary>
	public static FontStyle GetFontStyle(this Run run)
	{
		FontStyle fontStyle = FontStyle.Regular;

		if(run is null)
			return fontStyle;

		if(run.Font.AllCaps)
			fontStyle |= FontStyle.AllCaps;

		if(run.Font.Bold)
			fontStyle |= FontStyle.Bold;

		if(run.Font.Italic)
			fontStyle |= FontStyle.Italic;

		if(run.Font.SmallCaps)
			fontStyle |= FontStyle.SmallCaps;

		if(run.Font.StrikeThrough)
			fontStyle |= FontStyle.Strikeout;

		if(run.Font.Subscript)
			fontStyle |= FontStyle.Subscript;

		if(run.Font.Superscript)
			fontStyle |= FontStyle.Superscript;

		if(run.Font.Underline == Underline.Single)
			fontStyle |= FontStyle.Underline;

		return fontStyle;
	}

	public static string TaggedTextToPlainText(this string taggedText)
	{
		if(string.IsNullOrEmpty(taggedText))
			return string.Empty;

		return RtfUtility.DocumentToPlainText(taggedText.TaggedTextToDocument());
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public static Document TaggedTextToDocument(this string taggedText)
	{
		// Empty input still returns a document, built by writing an empty string through a
		// DocumentBuilder.
		if(string.IsNullOrEmpty(taggedText))
		{
			var emptyDocument = new Document();
			new DocumentBuilder(emptyDocument).Write(string.Empty);
			return emptyDocument;
		}

		// HTML loading collapses leading whitespace, so leading spaces are counted here and added
		// back after loading; for example, "  x" gives 2.
		var leadingSpacesCount = taggedText.Length - taggedText.TrimStart(' ').Length;
		// CRLF is replaced before LF so that a CRLF pair becomes a paragraph break rather than a
		// line break; for example, "a\r\nb\nc" becomes "<p>a</p><p>b<br/>c</p>".
		var sbText = new StringBuilder(@"<p>" + taggedText)
					 .Replace("\r\n", "</p><p>")
					 .Replace("\n", "<br/>");

		sbText.Append("</p>");

		// This encoding must match the UTF-16 bytes written to the stream below, or the markup
		// would be misread.
		var loadOptions = new LoadOptions
		{
			Encoding = System.Text.Encoding.Unicode,
			LoadFormat = LoadFormat.Html,
		};

		using(var stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(sbText.ToString())))
		{
			var doc = new Document(stream, loadOptions);
			var defaultFontFamilyName = (SystemFonts.DefaultFont?.FontFamily?.Name) ?? "Segoe UI";
			var defaultFontSize = (SystemFonts.DefaultFont?.SizeInPoints) ?? 9;

			// Superscript and subscript runs are reset to the default size, replacing any size the
			// HTML loader gave them.
			foreach(Run run in doc.GetChildNodes(NodeType.Run, true))
			{
				if(run.Font.Superscript || run.Font.Subscript)
					run.Font.Size = defaultFontSize;
			}

			// Leading spaces go back only into the first run of the first body paragraph, and are
			// lost if that paragraph has no runs.
			if(leadingSpacesCount != 0)
			{
				var firstParagraph = doc.FirstSection?.Body?.FirstParagraph;
				if(firstParagraph?.Runs.Count > 0)
				{
					var firstRun = firstParagraph.Runs[0];
					firstRun.Text = new string(' ', leadingSpacesCount) + firstRun.Text;
				}
			}

			// The Normal style takes the system default family and size, so text without explicit
			// font markup gets the default font.
			var defaultStyle = doc.Styles[StyleIdentifier.Normal];
			defaultStyle.Font.Name = defaultFontFamilyName;
			defaultStyle.Font.Size = defaultFontSize;
			return doc;
		}
	}

	#endregion
}
