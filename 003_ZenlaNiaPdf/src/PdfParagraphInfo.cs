/*
 * Represents a paragraph as lines within a flow, linked to continuation parts in other flows
 * through NextPart and PreviousPart, and builds its text from its lines, optionally following the
 * whole chain of later parts.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace ZenlaNia.Pdf
{
	public class PdfParagraphInfo
	{
		/// <summary>
		/// Backing list that is filled internally and exposed read-only through Lines.
		/// </summary>
		internal List<PdfLineInfo> _lines;
		private List<PdfTextElement> _presumableTextElements;
		private int _id = -1;

		internal PdfParagraphInfo()
		{
			_lines = new List<PdfLineInfo>();
			Lines  = new ReadOnlyCollection<PdfLineInfo>(_lines);
		}

		// Elements
		public PdfParagraphAlignmentInfo AlignmentInfo { get; internal set; }
		public PdfFlowInfo               Flow          { get; internal set; }
		public int 				               Id            { get { return _id; } internal set { _id = value; }}
		public ReadOnlyCollection<PdfLineInfo>   Lines         { get; private set; }
		public PdfParagraphInfo					 NextPart      { get; internal set; }
		public PdfParagraphInfo					 PreviousPart  { get; internal set; }
		/// <summary>
		/// Created on first access, so callers can add presumed element types without a null check.
		/// </summary>
		public List<PdfTextElement>	PresumableTextElements { get { if (_presumableTextElements == null) _presumableTextElements = new List<PdfTextElement>(); return _presumableTextElements; } }
		public PdfRegion                       Region        { get; internal set; }
		public PdfTextElement                  TextElement   { get; internal set; }

		// Public Methods
		public string GetText()
		{
			return GetText(null);
		}
		public string GetText(PdfGetTextSettings settings)
		{
			if (settings == null) settings = new PdfGetTextSettings();

			var lines = Lines.AsEnumerable();

			if (settings.ConcatenateParagraphsAmongFlows)
			{
				// Follows NextPart until null and appends each later part's lines, so a paragraph
				// split over three flows yields the lines of all three parts in order.
				for (var next = NextPart; next != null; next = next.NextPart)
					lines = lines.Concat(next.Lines);
			}

			// There must be at least one line overall, because Last throws on an empty sequence;
			// the check against it is by reference.
			var last = lines.Last();
			var sb   = new StringBuilder();

			foreach (var line in lines)
			{
				sb.Append(line.GetText(settings));

				// Appending a space to the next line which starts at the beginning will do no harm,
				// since the string will be trimmed.
				if (line != last) sb.Append(" ");
			}

			return sb.ToString();
		}
	}
}
