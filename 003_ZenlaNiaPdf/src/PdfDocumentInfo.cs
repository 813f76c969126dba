using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZenlaNia.Pdf
{

	/// <summary>
	/// A data class that contains information about a PDF document.
	/// </summary>
	public class PdfDocumentInfo
	{

		#region Constructors (1) 

		internal PdfDocumentInfo()
		{
		}

		#endregion Constructors 

		#region Methods (1) 

		/// <summary>
		/// Walks every flow of every page in page order and keeps paragraphs whose Region equals
		/// the section. The result is lazy, so Pages must be set before it is enumerated.
		/// </summary>
		public IEnumerable<PdfParagraphInfo> GetParagraphsBySection(PdfRegion section)
		{
			return this.Pages
				.SelectMany(page => page.Flows, (PdfPageInfo page, PdfFlowInfo flow) => new { page, flow })
				.SelectMany(b => b.flow.Paragraphs, (b, paragraph) => new { b, paragraph })
				.Where(b => b.paragraph.Region == section)
				.Select(b => b.paragraph);
		}

		#endregion Methods 

		#region Properties (4) 

		/// <summary>
		/// Setters are internal, so the analyser fills this object; the public constructor is
		/// hidden.
		/// </summary>
		public PdfParagraphAlignment BodyTextAlignment { get; internal set; }

		public PdfFontInfo BodyTextFontInfo { get; internal set; }

		/// <summary>
		/// Information on all the pages of the PDF document.
		/// </summary>
		public ReadOnlyCollection<PdfPageInfo> Pages { get; internal set; }

		public string Title { get; internal set; }

		#endregion Properties 

	}

}
