// Stands in for Aspose.Words (paid licence, not used): reading HTML (the tagged text of callers and HTML fragments)
// into the document tree through HtmlAgilityPack - paragraphs, line breaks, emphasis tags, font tags, inline CSS
// and links as HYPERLINK fields.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using HtmlAgilityPack;

namespace Aspose.Words
{
	internal class HtmlReader
	{
		private static readonly string[] blockElements = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "blockquote", "pre", "tr", "table", "ul", "ol" };

		private readonly DocumentBuilder _builder;
		private bool _paragraphHasContent;
		private bool _lastWasSpace = true;

		private HtmlReader(DocumentBuilder builder)
		{
			_builder = builder;
		}

		/// <summary>Replaces the content of a new document with the HTML.</summary>
		internal static void Read(Document document, string html)
		{
			var section = (Section)document.AppendChild(new Section(document));
			var body = (Body)section.AppendChild(new Body(document));
			body.AppendChild(new Paragraph(document));
			var reader = new HtmlReader(new DocumentBuilder(document));
			reader.ReadHtml(html);
			// A block element at the end leaves an empty paragraph after it, which is not content.
			if(body.Children.Count > 1 && body.LastParagraph != null && !body.LastParagraph.HasChildNodes && reader._endedWithBlock)
				body.LastParagraph.Remove();
		}

		/// <summary>Inserts the HTML at the builder's position with the builder's formatting as the base.</summary>
		internal static void Insert(DocumentBuilder builder, string html)
		{
			// The builder's current font is always the base here, whereas the InsertHtml of
			// Aspose.Words ignores the builder's formatting unless its useBuilderFormatting
			// argument is true.
			var reader = new HtmlReader(builder) { _paragraphHasContent = builder.CurrentParagraph.HasChildNodes };
			reader.ReadHtml(html);
			// A block at the end leaves an empty paragraph after it; the builder goes back to the block's paragraph.
			if(reader._endedWithBlock && !builder.CurrentParagraph.HasChildNodes && builder.CurrentParagraph.PreviousSibling is Paragraph previous)
			{
				builder.CurrentParagraph.Remove();
				builder.CurrentParagraph = previous;
			}
		}

		private bool _endedWithBlock;

		private void ReadHtml(string html)
		{
			var htmlDocument = new HtmlDocument();
			htmlDocument.LoadHtml(html ?? string.Empty);
			var root = htmlDocument.DocumentNode.SelectSingleNode("//body") ?? htmlDocument.DocumentNode;
			ReadChildren(root);
		}

		private void ReadChildren(HtmlNode parent)
		{
			foreach(var node in parent.ChildNodes)
				ReadNode(node);
		}

		private void ReadNode(HtmlNode node)
		{
			switch(node.NodeType)
			{
				case HtmlNodeType.Text:
					WriteText(HtmlEntity.DeEntitize(((HtmlTextNode)node).Text));
					return;
				case HtmlNodeType.Element:
					break;
				default:
					return;
			}

			var name = node.Name.ToLowerInvariant();
			if(name == "script" || name == "style" || name == "head" || name == "title")
				return;
			if(name == "br")
			{
				_builder.InsertRun("\v");
				_paragraphHasContent = true;
				_lastWasSpace = true;
				_endedWithBlock = false;
				return;
			}

			// Lists and tables only start and end paragraphs here, with no bullets, numbering or
			// cells, while Aspose.Words builds real lists and tables from this markup. An img
			// element adds nothing here, where Aspose.Words inserts the picture.
			var isBlock = blockElements.Contains(name);
			Paragraph blockParagraph = null;
			if(isBlock)
			{
				StartBlock();
				blockParagraph = _builder.CurrentParagraph;
			}

			var font = new Font(null);
			font.CopyFrom(_builder.Font);
			ApplyElement(name, node);
			var style = node.GetAttributeValue("style", null);
			if(style != null)
				ApplyCss(style);

			if(name == "a" && node.GetAttributeValue("href", null) is string href)
			{
				_builder.InsertHyperlink(HtmlEntity.DeEntitize(node.InnerText), HtmlEntity.DeEntitize(href), false);
				_paragraphHasContent = true;
				_lastWasSpace = false;
				_endedWithBlock = false;
			}
			else
			{
				ReadChildren(node);
			}

			_builder.Font.CopyFrom(font);
			// A block ends its paragraph, even an empty one; one that held only other blocks has ended already.
			if(isBlock)
			{
				if(_paragraphHasContent || _builder.CurrentParagraph == blockParagraph)
					_builder.InsertParagraph();
				_paragraphHasContent = false;
				_lastWasSpace = true;
				_endedWithBlock = true;
			}
		}

		private void StartBlock()
		{
			if(_paragraphHasContent)
				_builder.InsertParagraph();
			_paragraphHasContent = false;
			_lastWasSpace = true;
		}

		/// <summary>Writes text with runs of white space collapsed to one space and none at the start of a paragraph.</summary>
		private void WriteText(string text)
		{
			var collapsed = new StringBuilder();
			foreach(var character in text)
			{
				if(character == ' ' || character == '\t' || character == '\r' || character == '\n')
				{
					if(!_lastWasSpace)
						collapsed.Append(' ');
					_lastWasSpace = true;
				}
				else
				{
					collapsed.Append(character);
					_lastWasSpace = false;
				}
			}
			if(collapsed.Length == 0)
				return;
			var paragraph = _builder.CurrentParagraph;
			if(paragraph.LastChild is Run last && last.Font.HasSameFormatting(_builder.Font))
				last.Text += collapsed.ToString();
			else
				_builder.InsertRun(collapsed.ToString());
			_paragraphHasContent = true;
			_endedWithBlock = false;
		}

		private void ApplyElement(string name, HtmlNode node)
		{
			var font = _builder.Font;
			switch(name)
			{
				case "b":
				case "strong": font.Bold = true; break;
				case "i":
				case "em": font.Italic = true; break;
				case "u": font.Underline = Underline.Single; break;
				case "s":
				case "strike":
				case "del": font.StrikeThrough = true; break;
				case "sub": font.Subscript = true; break;
				case "sup": font.Superscript = true; break;
				// Headings get only bold here, not the Heading 1 to 6 styles that Aspose.Words
				// gives them.
				case "h1":
				case "h2":
				case "h3":
				case "h4":
				case "h5":
				case "h6": font.Bold = true; break;
				case "font":
					if(node.GetAttributeValue("face", null) is string face)
						font.Name = FirstFamily(face);
					// The size attribute is taken as points, so size="3" gives 3 pt, whereas in
					// HTML a bare number from 1 to 7 is a relative scale in which 3 is the normal
					// size.
					if(node.GetAttributeValue("size", null) is string size && ParseSize(size) is double points)
						font.Size = points;
					if(node.GetAttributeValue("color", null) is string color && ParseColor(color) is Color value)
						font.Color = value;
					break;
			}
		}

		private void ApplyCss(string style)
		{
			var font = _builder.Font;
			var paragraphFormat = _builder.ParagraphFormat;
			foreach(var declaration in style.Split(';'))
			{
				var colon = declaration.IndexOf(':');
				if(colon < 0)
					continue;
				var property = declaration.Substring(0, colon).Trim().ToLowerInvariant();
				var value = declaration.Substring(colon + 1).Trim();
				var lower = value.ToLowerInvariant();
				switch(property)
				{
					case "font-family": font.Name = FirstFamily(value); break;
					case "font-size":
						if(ParseSize(value) is double size)
							font.Size = size;
						break;
					case "font-weight": font.Bold = lower == "bold" || lower == "bolder" || (int.TryParse(lower, out var weight) && weight >= 600); break;
					case "font-style": font.Italic = lower == "italic" || lower == "oblique"; break;
					case "text-decoration":
					case "text-decoration-line":
						font.Underline = lower.Contains("underline") ? Underline.Single : Underline.None;
						font.StrikeThrough = lower.Contains("line-through");
						break;
					case "vertical-align":
						font.Superscript = lower == "super";
						font.Subscript = lower == "sub";
						break;
					case "font-variant": font.SmallCaps = lower == "small-caps"; break;
					case "text-transform": font.AllCaps = lower == "uppercase"; break;
					case "color":
						if(ParseColor(value) is Color color)
							font.Color = color;
						break;
					case "text-align":
						switch(lower)
						{
							case "center": paragraphFormat.Alignment = ParagraphAlignment.Center; break;
							case "right": paragraphFormat.Alignment = ParagraphAlignment.Right; break;
							case "justify": paragraphFormat.Alignment = ParagraphAlignment.Justify; break;
							default: paragraphFormat.Alignment = ParagraphAlignment.Left; break;
						}
						break;
				}
			}
		}

		private static string FirstFamily(string families) => families.Split(',')[0].Trim().Trim('\'', '"');

		/// <summary>A CSS or font-tag size in points: "10.5pt", "14px", or a number taken as points.</summary>
		private static double? ParseSize(string value)
		{
			var match = Regex.Match(value.Trim(), @"^([0-9]*\.?[0-9]+)\s*(pt|px)?$", RegexOptions.IgnoreCase);
			if(!match.Success)
				return null;
			var number = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
			return string.Equals(match.Groups[2].Value, "px", StringComparison.OrdinalIgnoreCase) ? number * 0.75 : number;
		}

		private static Color? ParseColor(string value)
		{
			try
			{
				return ColorTranslator.FromHtml(value.Trim());
			}
			catch(Exception)
			{
				return null;
			}
		}
	}
}
