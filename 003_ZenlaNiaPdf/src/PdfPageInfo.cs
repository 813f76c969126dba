/*
 * Represents one page and its flows, and derives fixed body, header and footer regions from the
 * crop box so text can be classed by position; the getters filter paragraphs across all flows by
 * their text element.
 */
using pdftron.PDF;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZenlaNia.Pdf
{
	public class PdfPageInfo
	{
		private Rect _bodyTextBox;
		internal List<PdfFlowInfo> _flows;
		private Rect               _footerBox;
		private Rect               _headerBox;
		private Rect               _cropBox;

		internal PdfPageInfo()
		{
			_flows = new List<PdfFlowInfo>();
			Flows  = new ReadOnlyCollection<PdfFlowInfo>(_flows);
		}

		internal Rect      BodyTextBox { get => _bodyTextBox; }

		// Elements
		public PdfDocumentInfo             Document { get; internal set; }
		public ReadOnlyCollection<PdfFlowInfo> Flows    { get; private set; }
		internal Rect FooterBox 												 { get => _footerBox; }
		internal Rect HeaderBox 												 { get => _headerBox; }
		public int    Number   { get; internal set; }
		
		public Rect CropBox 
		{ 
			get => _cropBox;
			set
			{
				_cropBox = value;
				// Each set recomputes the regions: a 600 by 800 box gives margins of 120 and 100,
				// a body of (120,100)-(480,700), and header and footer bands each 100 high.
				var x    = value.Width()  / 5;
				var y    = value.Height() / 8;
				_bodyTextBox = new Rect(value.x1 + x, value.y1 + y, value.x2 - x, value.y2 - y);
				_headerBox   = new Rect(value.x1, value.y2 - y, value.x2, value.y2);
				_footerBox   = new Rect(value.x1, value.y1, value.x2, value.y1 + y);
			}
		}

		// Public Methods
		public IEnumerable<PdfParagraphInfo> GetFootnotes()
		{
			return from f in Flows from p in f.Paragraphs where p.TextElement == PdfTextElement.Footnote select p;
		}
		public IEnumerable<PdfParagraphInfo> GetHeaders()
		{
			return from f in Flows from p in f.Paragraphs where p.TextElement == PdfTextElement.Header select p;
		}
		public PdfParagraphInfo GetPageNumberParagraph()
		{
			// SingleOrDefault returns null when no paragraph is a page number and throws when more
			// than one is.
			return (from f in Flows from p in f.Paragraphs where p.TextElement == PdfTextElement.PageNumber select p).SingleOrDefault();
		}
	}
}
