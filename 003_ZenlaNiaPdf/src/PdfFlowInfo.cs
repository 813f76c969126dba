/*
 * Holds the ordered paragraphs of one flow on a page and joins their text into one string, with
 * one paragraph per line.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace ZenlaNia.Pdf
{
	public class PdfFlowInfo
	{
		/// <summary>
		/// Backing list that is filled internally; Paragraphs wraps this same list, so any addition
		/// shows through the read-only view.
		/// </summary>
		internal List<PdfParagraphInfo> _paragraphs;
		private int _id = -1;

		internal PdfFlowInfo()
		{
			_paragraphs = new List<PdfParagraphInfo>();
			Paragraphs = new ReadOnlyCollection<PdfParagraphInfo>(_paragraphs);
		}

		// Elements
		public int			 		               Id 			{ get { return _id; } internal set { _id = value; }}
		public PdfPageInfo                       Page 			{ get; internal set; }
		public ReadOnlyCollection<PdfParagraphInfo> Paragraphs { get; private set; }

		// Public Methods
		public string GetText()
		{
			return GetText(null);
		}
		public string GetText(PdfGetTextSettings settings)
		{
			// There must be at least one paragraph, because Last throws on an empty sequence.
			var lastParagraph = Paragraphs.Last();
			var sb            = new StringBuilder();

			foreach(var paragraph in Paragraphs)
			{
				sb.Append(paragraph.GetText(settings));

				// If there are more paragraphs left after this text build
				if (paragraph != lastParagraph) sb.Append("\r\n");
			}

			return sb.ToString();
		}
	}
}
