using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Saving;

namespace System
{
	/// <summary>
	/// Creates word-processing documents for rich text and converts them to and from RTF and plain text.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class RtfUtility
	{
		#region Methods

		/// <summary>
		/// A new document with one empty paragraph; with the template its Normal style has the program's RTF font.
		/// </summary>
		public static Document CreateDocument(bool withTemplate = true)
		{
			var document = new Document();
			if(withTemplate)
			{
				var font = document.Styles[StyleIdentifier.Normal].Font;
				font.Name = ZenlaNia.Environment.DefaultFontForRtf.FontFamily.Name;
				font.Size = ZenlaNia.Environment.DefaultFontForRtf.SizeInPoints;
			}
			return document;
		}

		public static string DocumentToRtf(Document document, RtfSaveOptions options = null)
		{
			using(var stream = new MemoryStream())
			{
				document.Save(stream, options ?? new RtfSaveOptions());
				return Encoding.ASCII.GetString(stream.ToArray());
			}
		}

		/// <summary>
		/// The visible text, paragraphs separated by CRLF, without a line end after the last paragraph.
		/// </summary>
		public static string DocumentToPlainText(Document document)
		{
			var text = document.ToString(SaveFormat.Text);
			return text.EndsWith("\r\n", StringComparison.Ordinal) ? text.Substring(0, text.Length - 2) : text;
		}

		public static string RtfToPlainText(string rtf)
		{
			if(string.IsNullOrEmpty(rtf))
				return string.Empty;

			using(var stream = new MemoryStream(Encoding.UTF8.GetBytes(rtf)))
				return DocumentToPlainText(new Document(stream));
		}

		public static string GetEmptyRtf() => DocumentToRtf(CreateDocument());

		/// <summary>
		/// Removes paragraphs without visible text from the start and the end of each body; one stays if all are blank.
		/// </summary>
		public static void TrimBlankParagraphs(Document document)
		{
			foreach(Body body in document.GetChildNodes(NodeType.Body, true))
			{
				var paragraphs = body.ChildNodes.OfType<Paragraph>().ToList();

				foreach(var paragraph in paragraphs.TakeWhile(IsBlank).ToList())
				{
					if(paragraph != paragraphs.Last())
						paragraph.Remove();
				}

				paragraphs = body.ChildNodes.OfType<Paragraph>().ToList();
				foreach(var paragraph in Enumerable.Reverse(paragraphs).TakeWhile(IsBlank).ToList())
				{
					if(body.ChildNodes.OfType<Paragraph>().Count() > 1)
						paragraph.Remove();
				}
			}
		}

		/// <summary>
		/// Trims the builder's document and moves the builder to the end of what is left.
		/// </summary>
		public static void TrimBlankParagraphs(DocumentBuilder builder)
		{
			TrimBlankParagraphs(builder.Document);
			builder.MoveToDocumentEnd();
		}

		/// <summary>
		/// Writes the text of node (a section, body, paragraph or run) through the builder with the simple character
		/// formats only: no shapes, no field codes, no footnotes, paragraph formats of the builder. firstParagraph
		/// tells whether a paragraph has been written already, so each later one starts a new paragraph.
		/// </summary>
		public static void StripDocumentNode(Node node, DocumentBuilder builder, ref bool firstParagraph, bool keepFonts)
		{
			switch(node)
			{
				case Paragraph paragraph:
					if(firstParagraph)
						builder.InsertParagraph();
					firstParagraph = true;

					var inFieldCode = 0;
					foreach(var child in paragraph.ChildNodes)
					{
						if(child is FieldStart)
							inFieldCode++;
						else if(child is FieldSeparator && inFieldCode > 0)
							inFieldCode--;
						else if(child is Run run && inFieldCode == 0)
							StripRun(run, builder, keepFonts);
					}
					break;

				case Shape _:
				case Footnote _:
				case HeaderFooter _:
					break;

				case Run run:
					StripRun(run, builder, keepFonts);
					break;

				case CompositeNode composite:
					foreach(var child in composite.ChildNodes)
						StripDocumentNode(child, builder, ref firstParagraph, keepFonts);
					break;
			}
		}

		/// <summary>
		/// Removes pictures and drawing shapes and returns the rest as RTF.
		/// </summary>
		public static string StripShapes(Document document)
		{
			foreach(var shape in document.GetChildNodes(NodeType.Shape, true))
				shape.Remove();

			return DocumentToRtf(document);
		}

		/// <summary>
		/// Marks all text and the Normal style with the current culture, so spelling is checked in that language.
		/// </summary>
		public static void AutoSetSpellCheckCulture(Document document)
		{
			var localeId = CultureInfo.CurrentCulture.LCID;
			document.Styles[StyleIdentifier.Normal].Font.LocaleId = localeId;

			foreach(Run run in document.GetChildNodes(NodeType.Run, true))
				run.Font.LocaleId = localeId;
		}

		private static bool IsBlank(Paragraph paragraph) => string.IsNullOrWhiteSpace(paragraph.ToString(SaveFormat.Text));

		private static void StripRun(Run run, DocumentBuilder builder, bool keepFonts)
		{
			var font = builder.Font;
			font.ClearFormatting();
			font.Bold = run.Font.Bold;
			font.Italic = run.Font.Italic;
			font.Underline = run.Font.Underline == Underline.None ? Underline.None : Underline.Single;
			font.StrikeThrough = run.Font.StrikeThrough;
			font.Superscript = run.Font.Superscript;
			font.Subscript = run.Font.Subscript;
			font.AllCaps = run.Font.AllCaps;
			font.SmallCaps = run.Font.SmallCaps;

			if(keepFonts)
			{
				font.Name = run.Font.Name;
				font.Size = run.Font.Size;
				font.Color = run.Font.Color;
			}

			builder.Write(run.Text);
			font.ClearFormatting();
		}

		#endregion
	}
}
