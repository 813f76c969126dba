/*
 * Groups lines within a flow and computes its bounding box on each read from the extremes of all
 * its lines, empty when it has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Pdf.Analysis
{
	public class Paragraph
	{
		public Paragraph(Flow flow)
		{
			this.Flow = flow;
			this.Lines = new List<Line>();
		}

		public Flow Flow { get; private set; }

		public List<Line> Lines { get; private set; }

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

				return new Quad(Lines.First().Quad.PageIndex, x1, y1, x2, y2);
			}
		}
	}
}
