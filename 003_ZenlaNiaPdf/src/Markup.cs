/*
 * Annotation data record; its constructor sets empty strings, an empty quad list and opaque black,
 * so no property starts null.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenlaNia.Pdf.Analysis;

namespace ZenlaNia.Pdf
{
	public class Markup
	{
		public Markup()
		{
			Color = Color.FromArgb(0, 0, 0);
			Quads = new List<Quad>();
			Id = string.Empty;
			Author = string.Empty;
		}

		public string Author { get; set; }

		public Color Color { get; set; }

		public System.Collections.Generic.IEnumerable<Quad> Quads { get; set; }

		public string Id { get; set; }
	}
}
