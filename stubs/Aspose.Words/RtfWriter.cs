// Stands in for Aspose.Words (paid licence, not used): writing a document as RTF - fonts, colours, the character
// and paragraph formats callers set, page size, headers and footers, fields, footnotes and shapes as empty shapes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

using Aspose.Words.Drawing;
using Aspose.Words.Fields;

namespace Aspose.Words
{
	internal class RtfWriter
	{
		private readonly List<string> _fonts = new List<string>();
		private readonly List<Color> _colors = new List<Color>();
		private readonly StringBuilder _body = new StringBuilder();

		internal static string Write(Node node)
		{
			var writer = new RtfWriter();
			var document = node.Document as Document;
			var normal = document?.Styles[StyleIdentifier.Normal].Font;
			writer.FontIndex(normal?.Name ?? "Times New Roman");

			if(node is Document)
			{
				var first = true;
				foreach(var section in document.Sections)
				{
					if(!first)
						writer._body.Append("\\sect\\sectd");
					first = false;
					writer.WriteSection(section);
				}
			}
			else
			{
				writer.WriteContainer(node as CompositeNode ?? throw new NotSupportedException("Only composite nodes are written as RTF."));
			}

			var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl");
			for(var i = 0; i < writer._fonts.Count; i++)
				rtf.Append("{\\f").Append(i).Append(' ').Append(Escape(writer._fonts[i])).Append(";}");
			rtf.Append('}');
			if(writer._colors.Count != 0)
			{
				rtf.Append("{\\colortbl;");
				foreach(var color in writer._colors)
					rtf.Append("\\red").Append(color.R).Append("\\green").Append(color.G).Append("\\blue").Append(color.B).Append(';');
				rtf.Append('}');
			}
			rtf.Append("{\\stylesheet{\\s0\\f0\\fs").Append(Twips(normal?.Size ?? 12, 2)).Append(" Normal;}}");
			rtf.Append(writer._body).Append('}');
			return rtf.ToString();
		}

		private void WriteSection(Section section)
		{
			var pageSetup = section.PageSetup;
			_body.Append("\\paperw").Append(Twips(pageSetup.PageWidth, 20)).Append("\\paperh").Append(Twips(pageSetup.PageHeight, 20));
			if(pageSetup.Orientation == Orientation.Landscape)
				_body.Append("\\landscape");
			_body.Append(' ');

			foreach(var headerFooter in section.Children.OfType<HeaderFooter>())
			{
				// Any header or footer type other than HeaderPrimary is written as a plain
				// \footer, so first-page and even headers come out as primary footers;
				// Aspose.Words writes them under their own control words.
				_body.Append(headerFooter.HeaderFooterType == HeaderFooterType.HeaderPrimary ? "{\\header " : "{\\footer ");
				WriteContainer(headerFooter);
				_body.Append('}');
			}

			if(section.Body != null)
				WriteContainer(section.Body);
		}

		private void WriteContainer(CompositeNode container)
		{
			if(container is Paragraph single)
			{
				WriteParagraph(single);
				return;
			}
			// Only direct Paragraph children are written, so tables and other block nodes are
			// dropped, where Aspose.Words writes them out.
			foreach(var paragraph in container.Children.OfType<Paragraph>())
				WriteParagraph(paragraph);
		}

		private void WriteParagraph(Paragraph paragraph)
		{
			var format = paragraph.ParagraphFormat;
			_body.Append("\\pard\\plain");
			switch(format.Alignment)
			{
				case ParagraphAlignment.Center: _body.Append("\\qc"); break;
				case ParagraphAlignment.Right: _body.Append("\\qr"); break;
				case ParagraphAlignment.Justify: _body.Append("\\qj"); break;
			}
			AppendNumber("\\fi", format.FirstLineIndent);
			AppendNumber("\\li", format.LeftIndent);
			AppendNumber("\\ri", format.RightIndent);
			AppendNumber("\\sb", format.SpaceBefore);
			AppendNumber("\\sa", format.SpaceAfter);
			switch(format.LineSpacingRule)
			{
				case LineSpacingRule.Exactly: _body.Append("\\sl-").Append(Twips(format.LineSpacing, 20)); break;
				case LineSpacingRule.AtLeast: _body.Append("\\sl").Append(Twips(format.LineSpacing, 20)); break;
				default:
					if(Math.Abs(format.LineSpacing - 12) > 0.01)
						_body.Append("\\sl").Append(Twips(format.LineSpacing, 20)).Append("\\slmult1");
					break;
			}
			_body.Append(' ');

			foreach(var node in paragraph.Children)
			{
				switch(node)
				{
					case Run run:
						_body.Append('{').Append(Delimited(CharacterFormat(run.Font))).Append(Escape(run.Text)).Append('}');
						break;
					case SpecialChar specialChar:
						_body.Append('{').Append(Delimited(CharacterFormat(specialChar.Font))).Append(Escape(specialChar.Character.ToString())).Append('}');
						break;
					case FieldStart _:
						_body.Append("{\\field{\\*\\fldinst ");
						break;
					case FieldSeparator _:
						_body.Append("}{\\fldrslt ");
						break;
					case FieldEnd _:
						_body.Append("}}");
						break;
					case Footnote footnote:
						_body.Append('{').Append(CharacterFormat(footnote.Font)).Append("\\super\\chftn{\\footnote\\pard\\plain{\\super\\chftn} ");
						foreach(var footnoteParagraph in footnote.Children.OfType<Paragraph>())
							WriteParagraph(footnoteParagraph);
						_body.Append("}}");
						break;
					case Shape _:
						// Shapes are written empty, without image or text, unlike Aspose.Words,
						// which saves the picture data.
						_body.Append("{\\shp{\\*\\shpinst}}");
						break;
				}
			}
			_body.Append("\\par\r\n");
		}

		private string CharacterFormat(Font font)
		{
			var format = new StringBuilder();
			if(font.IsSet(nameof(Font.Name)))
				format.Append("\\f").Append(FontIndex(font.Name));
			if(font.IsSet(nameof(Font.Size)))
				format.Append("\\fs").Append(Twips(font.Size, 2));
			if(font.Bold) format.Append("\\b");
			if(font.Italic) format.Append("\\i");
			switch(font.Underline)
			{
				case Underline.Single: format.Append("\\ul"); break;
				case Underline.Words: format.Append("\\ulw"); break;
				case Underline.Double: format.Append("\\uldb"); break;
				case Underline.Dotted: format.Append("\\uld"); break;
				case Underline.Thick: format.Append("\\ulth"); break;
				case Underline.Dash: format.Append("\\uldash"); break;
				case Underline.DotDash: format.Append("\\uldashd"); break;
				case Underline.DotDotDash: format.Append("\\uldashdd"); break;
				case Underline.Wavy: format.Append("\\ulwave"); break;
			}
			if(font.StrikeThrough) format.Append("\\strike");
			if(font.DoubleStrikeThrough) format.Append("\\striked1");
			if(font.Superscript) format.Append("\\super");
			if(font.Subscript) format.Append("\\sub");
			if(font.AllCaps) format.Append("\\caps");
			if(font.SmallCaps) format.Append("\\scaps");
			if(font.Outline) format.Append("\\outl");
			if(font.Shadow) format.Append("\\shad");
			if(font.Emboss) format.Append("\\embo");
			if(font.Engrave) format.Append("\\impr");
			if(font.IsSet("LocaleId")) format.Append("\\lang").Append(font.LocaleId);
			if(!font.Color.IsEmpty)
			{
				var index = _colors.FindIndex(item => item.ToArgb() == font.Color.ToArgb());
				if(index < 0)
				{
					_colors.Add(font.Color);
					index = _colors.Count - 1;
				}
				format.Append("\\cf").Append(index + 1);
			}
			return format.ToString();
		}

		/// <summary>Control words end with a space before text; no controls, no space (it would be text).</summary>
		private static string Delimited(string controls) => controls.Length == 0 ? controls : controls + " ";

		private int FontIndex(string name)
		{
			var index = _fonts.IndexOf(name);
			if(index < 0)
			{
				_fonts.Add(name);
				index = _fonts.Count - 1;
			}
			return index;
		}

		private void AppendNumber(string control, double points)
		{
			if(Math.Abs(points) > 0.001)
				_body.Append(control).Append(Twips(points, 20));
		}

		private static string Twips(double value, int factor) => ((int)Math.Round(value * factor)).ToString(CultureInfo.InvariantCulture);

		internal static string Escape(string text)
		{
			var escaped = new StringBuilder();
			foreach(var character in text)
			{
				switch(character)
				{
					case '\\': escaped.Append("\\\\"); break;
					case '{': escaped.Append("\\{"); break;
					case '}': escaped.Append("\\}"); break;
					case '\t': escaped.Append("\\tab "); break;
					case '\v': escaped.Append("\\line "); break;
					case '\x1e': escaped.Append("\\_"); break;
					case '\x1f': escaped.Append("\\-"); break;
					case '\u00a0': escaped.Append("\\~"); break;
					default:
						if(character < 0x20)
							break;
						if(character > 0x7e)
							escaped.Append("\\u").Append((short)character).Append('?');
						else
							escaped.Append(character);
						break;
				}
			}
			return escaped.ToString();
		}
	}
}
