// Stands in for Aspose.Words (paid licence, not used): saving as PDF through PdfPig's document builder. Paragraphs
// are laid out line by line on pages of the section's size, in the standard Helvetica faces for bold and italic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Aspose.Words
{
	internal static class PdfWriter
	{
		private const double Margin = 72;

		internal static byte[] Write(Document document)
		{
			var builder = new PdfDocumentBuilder();
			var fonts = new Dictionary<(bool Bold, bool Italic), PdfDocumentBuilder.AddedFont>
			{
				[(false, false)] = builder.AddStandard14Font(Standard14Font.Helvetica),
				[(true, false)] = builder.AddStandard14Font(Standard14Font.HelveticaBold),
				[(false, true)] = builder.AddStandard14Font(Standard14Font.HelveticaOblique),
				[(true, true)] = builder.AddStandard14Font(Standard14Font.HelveticaBoldOblique),
			};

			foreach(var section in document.Sections)
			{
				var width = section.PageSetup.PageWidth;
				var height = section.PageSetup.PageHeight;
				var page = builder.AddPage(width, height);
				var y = height - Margin;

				foreach(var paragraph in section.Body?.Children.OfType<Paragraph>() ?? Enumerable.Empty<Paragraph>())
				{
					var words = Words(paragraph).ToList();
					var lineHeight = words.Count == 0 ? paragraph.ParagraphBreakFont.Size * 1.2 : words.Max(item => item.Size) * 1.2;
					y -= paragraph.ParagraphFormat.SpaceBefore;
					var left = Margin + paragraph.ParagraphFormat.LeftIndent;
					var right = width - Margin - paragraph.ParagraphFormat.RightIndent;
					var x = left + paragraph.ParagraphFormat.FirstLineIndent;

					y -= lineHeight;

					foreach(var word in words)
					{
						if(word.Text == "\n" || (x > left && x + Width(page, word, fonts) > right))
						{
							x = left;
							y -= lineHeight;
						}
						if(y < Margin)
						{
							page = builder.AddPage(width, height);
							y = height - Margin - lineHeight;
						}
						if(word.Text == "\n")
							continue;
						page.AddText(word.Text, word.Size, new PdfPoint(x, y), fonts[(word.Bold, word.Italic)]);
						x += Width(page, word, fonts);
					}
					y -= paragraph.ParagraphFormat.SpaceAfter;
				}
			}
			return builder.Build();
		}

		private struct Word
		{
			public string Text;
			public double Size;
			public bool Bold;
			public bool Italic;
		}

		private static double Width(PdfPageBuilder page, Word word, Dictionary<(bool, bool), PdfDocumentBuilder.AddedFont> fonts)
		{
			var letters = page.MeasureText(word.Text, word.Size, new PdfPoint(0, 0), fonts[(word.Bold, word.Italic)]);
			return letters.Count == 0 ? 0 : letters.Max(item => item.EndBaseLine.X);
		}

		/// <summary>The visible text of the paragraph cut into words (each with its trailing space) in their run's font.</summary>
		private static IEnumerable<Word> Words(Paragraph paragraph)
		{
			var inCode = new Stack<bool>();
			foreach(var node in paragraph.Children)
			{
				switch(node)
				{
					case Fields.FieldStart _: inCode.Push(true); break;
					case Fields.FieldSeparator _: if(inCode.Count != 0) { inCode.Pop(); inCode.Push(false); } break;
					case Fields.FieldEnd _: if(inCode.Count != 0) inCode.Pop(); break;
					case Run run when !inCode.Contains(true):
						var text = ToWinAnsi(run.Text);
						var start = 0;
						for(var i = 0; i <= text.Length; i++)
						{
							if(i == text.Length || text[i] == ' ' || text[i] == '\n')
							{
								var end = i < text.Length && text[i] == ' ' ? i + 1 : i;
								if(end > start)
									yield return new Word { Text = text.Substring(start, end - start), Size = run.Font.Size, Bold = run.Font.Bold, Italic = run.Font.Italic };
								if(i < text.Length && text[i] == '\n')
									yield return new Word { Text = "\n", Size = run.Font.Size };
								start = i + 1;
							}
						}
						break;
				}
			}
		}

		/// <summary>Keeps what the standard fonts can show; a line break becomes LF, other characters outside ASCII become their base letter or '?'.</summary>
		private static string ToWinAnsi(string text)
		{
			var result = new StringBuilder();
			foreach(var character in text)
			{
				if(character == '\v')
					result.Append('\n');
				else if(character == '\t')
					result.Append(' ');
				else if(character < 0x20)
					continue;
				else if(character == '\u00ad')
					continue;
				else if(character == '\u2011')
					result.Append('-');
				else if(character > 0x7e)
				{
					// The standard fonts hold ASCII: a letter with a diacritic is written as its base letter.
					var decomposed = character.ToString().Normalize(NormalizationForm.FormD)[0];
					result.Append(decomposed <= 0x7e ? decomposed : '?');
				}
				else
					result.Append(character);
			}
			return result.ToString();
		}
	}
}
