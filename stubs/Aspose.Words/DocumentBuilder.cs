// Stands in for Aspose.Words (paid licence, not used): the builder that writes text at the end of a document with
// the builder's current font and paragraph format.
using System.Linq;

using Aspose.Words.Fields;

namespace Aspose.Words
{
	public class DocumentBuilder
	{
		public DocumentBuilder(Document document)
		{
			Document = document;
			Font = new Font(() => document.Styles[StyleIdentifier.Normal].Font);
			MoveToDocumentEnd();
		}

		public Document Document { get; }

		/// <summary>The font that new runs get.</summary>
		public Font Font { get; }

		public bool Bold { get => Font.Bold; set => Font.Bold = value; }

		public bool Italic { get => Font.Italic; set => Font.Italic = value; }

		public Paragraph CurrentParagraph { get; internal set; }

		/// <summary>The format of the paragraph being written.</summary>
		public ParagraphFormat ParagraphFormat => CurrentParagraph.ParagraphFormat;

		/// <summary>Goes to the last paragraph of the last section, adding a section, body or paragraph that is missing.</summary>
		public void MoveToDocumentEnd()
		{
			var section = Document.LastSection ?? (Section)Document.AppendChild(new Section(Document));
			var body = section.Body ?? (Body)section.AppendChild(new Body(Document));
			CurrentParagraph = body.LastParagraph ?? (Paragraph)body.AppendChild(new Paragraph(Document));
		}

		/// <summary>Writes text in runs of the current font; CR, LF or CRLF start a new paragraph, VT is a line break.</summary>
		public void Write(string text)
		{
			if(string.IsNullOrEmpty(text))
				return;
			var lines = text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
			for(var i = 0; i < lines.Length; i++)
			{
				if(i > 0)
					InsertParagraph();
				if(lines[i].Length != 0)
					InsertRun(lines[i]);
			}
		}

		public void Writeln(string text)
		{
			Write(text);
			InsertParagraph();
		}

		public void Writeln() => InsertParagraph();

		/// <summary>Ends the current paragraph; the new one takes over its format.</summary>
		public Paragraph InsertParagraph()
		{
			var paragraph = new Paragraph(Document);
			paragraph.ParagraphFormat.CopyFrom(CurrentParagraph.ParagraphFormat);
			paragraph.ParagraphBreakFont.CopyFrom(Font);
			CurrentParagraph.ParentNode.InsertAfter(paragraph, CurrentParagraph);
			CurrentParagraph = paragraph;
			return paragraph;
		}

		/// <summary>Writes a HYPERLINK field whose result is the display text.</summary>
		public FieldStart InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark)
		{
			var code = isBookmark ? $"HYPERLINK \\l \"{urlOrBookmark}\"" : $"HYPERLINK \"{urlOrBookmark}\"";
			var start = (FieldStart)Append(new FieldStart(Document, FieldType.FieldHyperlink));
			InsertRun(code);
			Append(new FieldSeparator(Document, FieldType.FieldHyperlink));
			InsertRun(displayText);
			Append(new FieldEnd(Document, FieldType.FieldHyperlink));
			return start;
		}

		/// <summary>Reads the HTML fragment into the document at the builder's position.</summary>
		public void InsertHtml(string html)
		{
			HtmlReader.Insert(this, html);
		}

		internal Run InsertRun(string text)
		{
			var run = new Run(Document, text);
			run.Font.CopyFrom(Font);
			return (Run)Append(run);
		}

		internal Node Append(Node node)
		{
			if(node is Inline inline && !(node is Run))
				inline.Font.CopyFrom(Font);
			return CurrentParagraph.AppendChild(node);
		}
	}
}
