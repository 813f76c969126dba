/*
 * Holds one page's number, owning parse result, flows, lines, label and plain text; the label
 * starts empty and Text stays null until set internally.
 */
using System;
using System.Collections.Generic;

namespace ZenlaNia.Pdf.Analysis
{
	public class Page
	{
		public Page(DocumentParserResult document, Int32 number)
		{
			this.DocumentParserResult = document;
			this.Number = number;
			this.Flows = new List<Flow>();
			this.Lines = new List<Line>();
			this.Label = String.Empty;
		}

		public DocumentParserResult DocumentParserResult { get; private set; }

		public List<Flow> Flows { get; private set; }

		public string Label { get; internal set; }

		public List<Line> Lines { get; internal set; }

		public Int32 Number { get; private set; }

		public string Text { get; internal set; }
	}
}
