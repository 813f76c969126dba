/*
 * Holds one page's text flow, its lines and paragraphs, and computes its position and bounding box
 * on each read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZenlaNia.Pdf.Analysis
{
	public class Flow
	{
		private Flow()
		{
			this.Paragraphs = new List<Paragraph>();
			this.Lines = new List<Line>();
		}

		public Flow(Page page) : this()
		{
			this.Page = page;
		}

		public String BodyTextFont { get; internal set; }

		public Int32 BodyTextSize { get; internal set; }

		public Int32 Index
		{
			get
			{
				// Gives -1 when the flow has no page or is missing from that page's Flows, rather
				// than a position.
				if (this.Page == null || this.Page.Flows.Contains(this) == false)
					return -1;

				return this.Page.Flows.IndexOf(this);
			}
		}

		public List<Line> Lines { get; private set; }

		public Page Page { get; private set; }

		public List<Paragraph> Paragraphs { get; private set; }

		public RectangleF OrientationBox { get; internal set; }

		public Quad Quad
		{
			get
			{
				if (Lines.Count == 0)
					return Quad.Empty;

				Double x1 = Lines.Min(l => l.Quad.MinX);
				Double y1 = Lines.Min(l => l.Quad.MinY);
				Double x2 = Lines.Max(l => l.Quad.MaxX);
				Double y2 = Lines.Max(l => l.Quad.MaxY);

				// The page index is taken from the first line; the box spans the extremes of all
				// lines.
				return new Quad(Lines.First().Quad.PageIndex, x1, y1, x2, y2);
			}
		}
	}
}
