// Stands in for Aspose.Words (paid licence, not used): the document, its sections, bodies, headers and footers,
// paragraphs and inline nodes, styles and word count, with loading and saving in the formats callers use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Words
{
	public enum SaveFormat
	{
		Unknown, Text, Rtf, Html, Pdf, Xps
	}

	public enum LoadFormat
	{
		Auto, Text, Rtf, Html
	}

	public enum HeaderFooterType
	{
		HeaderPrimary, FooterPrimary
	}

	/// <summary>Thrown when a document cannot be read in the format it claims.</summary>
	public class FileCorruptedException : Exception
	{
		public FileCorruptedException(string message) : base(message)
		{
		}
	}

	public class LoadOptions
	{
		public Encoding Encoding { get; set; }

		public LoadFormat LoadFormat { get; set; }
	}

	public abstract class DocumentBase : CompositeNode
	{
		protected DocumentBase() : base(null)
		{
		}

		public override DocumentBase Document => this;
	}

	public class Document : DocumentBase
	{
		/// <summary>A new document holds one section with one empty paragraph.</summary>
		public Document()
		{
			Styles = new StyleCollection();
			BuiltInDocumentProperties = new BuiltInDocumentProperties();
			var section = new Section(this);
			AppendChild(section);
			section.AppendChild(new Body(this));
			section.Body.AppendChild(new Paragraph(this));
		}

		public Document(string fileName) : this(File.ReadAllBytes(fileName), new LoadOptions { LoadFormat = FormatFromExtension(fileName) })
		{
		}

		public Document(Stream stream) : this(stream, null)
		{
		}

		public Document(Stream stream, LoadOptions loadOptions) : this(ReadAll(stream), loadOptions)
		{
		}

		private Document(byte[] content, LoadOptions loadOptions)
		{
			Styles = new StyleCollection();
			BuiltInDocumentProperties = new BuiltInDocumentProperties();
			var loadFormat = loadOptions?.LoadFormat ?? LoadFormat.Auto;
			var encoding = loadOptions?.Encoding;

			if(loadFormat == LoadFormat.Auto)
				loadFormat = DetectFormat(content, encoding);

			switch(loadFormat)
			{
				case LoadFormat.Rtf:
					RtfReader.Read(this, content);
					break;
				case LoadFormat.Html:
					HtmlReader.Read(this, Decode(content, encoding));
					break;
				default:
					TextFormat.Read(this, Decode(content, encoding));
					break;
			}

			if(FirstSection == null)
			{
				AppendChild(new Section(this));
			}
			if(FirstSection.Body == null)
				FirstSection.AppendChild(new Body(this));
			if(FirstSection.Body.FirstParagraph == null)
				FirstSection.Body.AppendChild(new Paragraph(this));
		}

		public override NodeType NodeType => NodeType.Document;

		public StyleCollection Styles { get; }

		public BuiltInDocumentProperties BuiltInDocumentProperties { get; }

		public Section FirstSection => Children.OfType<Section>().FirstOrDefault();

		public Section LastSection => Children.OfType<Section>().LastOrDefault();

		public IEnumerable<Section> Sections => Children.OfType<Section>();

		public override bool Accept(DocumentVisitor visitor)
		{
			var action = visitor.VisitDocumentStart(this);
			if(action == VisitorAction.Stop)
				return false;
			if(action != VisitorAction.SkipThisNode && !AcceptChildren(visitor))
				return false;
			return visitor.VisitDocumentEnd(this) != VisitorAction.Stop;
		}

		/// <summary>Merges each run into the run before it when both have the same direct formatting; returns the number of joins.</summary>
		public int JoinRunsWithSameFormatting()
		{
			var joined = 0;
			foreach(Paragraph paragraph in GetChildNodes(NodeType.Paragraph, true))
			{
				Run previous = null;
				foreach(var node in paragraph.Children.ToList())
				{
					var run = node as Run;
					if(run != null && previous != null && run.Font.HasSameFormatting(previous.Font))
					{
						previous.Text += run.Text;
						run.Remove();
						joined++;
						continue;
					}
					previous = run;
				}
			}
			return joined;
		}

		/// <summary>Counts the words of the visible text (field codes left out) into BuiltInDocumentProperties.Words.</summary>
		public void UpdateWordCount()
		{
			var text = TextFormat.Write(this);
			BuiltInDocumentProperties.Words = Regex.Matches(text, @"\S+").Count;
		}

		public void Save(string fileName) => Save(fileName, SaveFormatFromExtension(fileName));

		public void Save(string fileName, SaveFormat saveFormat)
		{
			using(var stream = File.Create(fileName))
				Save(stream, saveFormat);
		}

		/// <summary>
		/// The save options are ignored here, whereas Aspose.Words applies them; plain RTF is
		/// written either way.
		/// </summary>
		public void Save(Stream stream, Saving.RtfSaveOptions saveOptions) => Save(stream, SaveFormat.Rtf);

		public void Save(Stream stream, SaveFormat saveFormat)
		{
			byte[] bytes;
			switch(saveFormat)
			{
				case SaveFormat.Text:
					bytes = Encoding.UTF8.GetBytes(TextFormat.Write(this));
					break;
				case SaveFormat.Rtf:
					bytes = Encoding.ASCII.GetBytes(RtfWriter.Write(this));
					break;
				case SaveFormat.Pdf:
					bytes = PdfWriter.Write(this);
					break;
				// Html and Xps are members of SaveFormat, but this stub throws
				// NotSupportedException for them, unlike Aspose.Words, which writes both.
				default:
					throw new NotSupportedException($"Saving as {saveFormat} is not supported.");
			}
			stream.Write(bytes, 0, bytes.Length);
		}

		private static LoadFormat FormatFromExtension(string fileName)
		{
			switch(Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".txt":
					return LoadFormat.Text;
				case ".htm":
				case ".html":
					return LoadFormat.Html;
				default:
					return LoadFormat.Auto;
			}
		}

		private static SaveFormat SaveFormatFromExtension(string fileName)
		{
			switch(Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".txt":
					return SaveFormat.Text;
				case ".rtf":
					return SaveFormat.Rtf;
				case ".pdf":
					return SaveFormat.Pdf;
				case ".xps":
					return SaveFormat.Xps;
				default:
					return SaveFormat.Unknown;
			}
		}

		private static LoadFormat DetectFormat(byte[] content, Encoding encoding)
		{
			var start = Decode(content.Take(64).ToArray(), encoding).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
			if(start.StartsWith("{\\rtf", StringComparison.Ordinal))
				return LoadFormat.Rtf;
			if(start.StartsWith("<", StringComparison.Ordinal))
				return LoadFormat.Html;
			return LoadFormat.Text;
		}

		private static string Decode(byte[] content, Encoding encoding)
		{
			if(encoding != null)
				return encoding.GetString(content).TrimStart('\uFEFF');
			using(var reader = new StreamReader(new MemoryStream(content), Encoding.UTF8, true))
				return reader.ReadToEnd();
		}

		private static byte[] ReadAll(Stream stream)
		{
			using(var memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				return memory.ToArray();
			}
		}
	}

	public class BuiltInDocumentProperties
	{
		public int Words { get; internal set; }
	}

	public class Section : CompositeNode
	{
		public Section(DocumentBase document) : base(document)
		{
			PageSetup = new PageSetup();
			HeadersFooters = new HeaderFooterCollection(this);
		}

		public override NodeType NodeType => NodeType.Section;

		public Body Body => Children.OfType<Body>().FirstOrDefault();

		public PageSetup PageSetup { get; }

		public HeaderFooterCollection HeadersFooters { get; }

		/// <summary>
		/// In this stub, Section, Body and HeaderFooter only pass the visitor on to their children.
		/// Aspose.Words also calls VisitSectionStart and End, VisitBodyStart and End, and
		/// VisitHeaderFooterStart and End for them.
		/// </summary>
		public override bool Accept(DocumentVisitor visitor) => AcceptChildren(visitor);
	}

	public class Body : CompositeNode
	{
		public Body(DocumentBase document) : base(document)
		{
		}

		public override NodeType NodeType => NodeType.Body;

		public Paragraph FirstParagraph => Children.OfType<Paragraph>().FirstOrDefault();

		public Paragraph LastParagraph => Children.OfType<Paragraph>().LastOrDefault();

		public override bool Accept(DocumentVisitor visitor) => AcceptChildren(visitor);
	}

	public class HeaderFooter : CompositeNode
	{
		public HeaderFooter(DocumentBase document, HeaderFooterType headerFooterType) : base(document)
		{
			HeaderFooterType = headerFooterType;
		}

		public override NodeType NodeType => NodeType.HeaderFooter;

		public HeaderFooterType HeaderFooterType { get; }

		public override bool Accept(DocumentVisitor visitor) => AcceptChildren(visitor);
	}

	public class HeaderFooterCollection
	{
		private readonly Section _section;

		internal HeaderFooterCollection(Section section)
		{
			_section = section;
		}

		/// <summary>The section's header or footer of that type, or null when it has none.</summary>
		public HeaderFooter this[HeaderFooterType headerFooterType] => _section.Children.OfType<HeaderFooter>().FirstOrDefault(item => item.HeaderFooterType == headerFooterType);
	}

	public class Paragraph : CompositeNode
	{
		public Paragraph(DocumentBase document) : base(document)
		{
			ParagraphFormat = new ParagraphFormat();
			ParagraphBreakFont = new Font(() => (document as Document)?.Styles[StyleIdentifier.Normal].Font);
		}

		public override NodeType NodeType => NodeType.Paragraph;

		public RunCollection Runs => new RunCollection(this);

		public ParagraphFormat ParagraphFormat { get; }

		/// <summary>The font of the paragraph mark, apart from the fonts of the runs.</summary>
		public Font ParagraphBreakFont { get; }

		public override string GetText() => base.GetText() + "\r";

		public override bool Accept(DocumentVisitor visitor)
		{
			var action = visitor.VisitParagraphStart(this);
			if(action == VisitorAction.Stop)
				return false;
			if(action != VisitorAction.SkipThisNode && !AcceptChildren(visitor))
				return false;
			return visitor.VisitParagraphEnd(this) != VisitorAction.Stop;
		}
	}

	/// <summary>A node inside a paragraph with a font of its own.</summary>
	public abstract class Inline : Node
	{
		protected Inline(DocumentBase document) : base(document)
		{
			Font = new Font(() => (document as Document)?.Styles[StyleIdentifier.Normal].Font);
		}

		public Font Font { get; }
	}

	public class Run : Inline
	{
		public Run(DocumentBase doc) : this(doc, string.Empty)
		{
		}

		public Run(DocumentBase doc, string text) : base(doc)
		{
			Text = text ?? string.Empty;
		}

		public override NodeType NodeType => NodeType.Run;

		public string Text { get; set; }

		public override string GetText() => Text;

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitRun(this) != VisitorAction.Stop;
	}

	/// <summary>A single control character in the text, such as a line or page break.</summary>
	public class SpecialChar : Inline
	{
		public SpecialChar(DocumentBase doc, char character) : base(doc)
		{
			Character = character;
		}

		public override NodeType NodeType => NodeType.SpecialChar;

		public char Character { get; }

		public override string GetText() => Character.ToString();

		public override bool Accept(DocumentVisitor visitor) => visitor.VisitSpecialChar(this) != VisitorAction.Stop;
	}

	/// <summary>A footnote: its reference mark's font, and the paragraphs of its text as children.</summary>
	public class Footnote : CompositeNode
	{
		public Footnote(DocumentBase doc) : base(doc)
		{
			Font = new Font(() => (doc as Document)?.Styles[StyleIdentifier.Normal].Font);
		}

		public override NodeType NodeType => NodeType.Footnote;

		public Font Font { get; }

		public override bool Accept(DocumentVisitor visitor)
		{
			var action = visitor.VisitFootnoteStart(this);
			if(action == VisitorAction.Stop)
				return false;
			if(action != VisitorAction.SkipThisNode && !AcceptChildren(visitor))
				return false;
			return visitor.VisitFootnoteEnd(this) != VisitorAction.Stop;
		}
	}
}
