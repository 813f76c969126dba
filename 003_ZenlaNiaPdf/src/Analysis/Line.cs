/*
 * Represents one text line: its words, style, indentation, position and flags, and the paragraph
 * it belongs to; a comparer treats lines with equal quads as the same line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ZenlaNia.Pdf.Analysis
{
	public class Line
	{
		public Line(Int32 index)
		{
			this.Index = index;
			this.Words = new List<Word>();
			// New lines start visible and valid until set otherwise.
			this.Visible = true;
			this.IsValid = true;
		}

		public Rectangle Box { get; internal set; }

		public bool EndsWithHyphen { get; internal set; }

		public FontStyle FontStyle { get; internal set; }

		public float IndentationLeft { get; internal set; }

		public float IndentationRight { get; internal set; }

		public Int32 Index { get; private set; }

		public bool IsEndOfSentence { get; internal set; }

		public bool IsTitle { get; internal set; }

		public bool IsValid { get; set; }

		public Paragraph Paragraph { get; internal set; }

		public Quad Quad { get; internal set; }

		public Boolean Visible { get; internal set; }

		public List<Word> Words { get; private set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// Expects at least one word, since Words[0] is read first; words are then joined with
			// single spaces, e.g. "on" and "the" give "on the".
			Word word = Words[0];
			builder.Append(word.Text);

			for (Int32 i = 1; i < Words.Count; i++)
			{
				builder.Append(" ");
				builder.Append(Words[i].Text);
			}

			return builder.ToString();
		}
	}

	internal class LineByQuadEqualityComparer : System.Collections.Generic.IEqualityComparer<Line>
	{
		private LineByQuadEqualityComparer()
		{
		}

		public bool Equals(Line x, Line y)
		{
			// Equality rests only on Quad, so two lines with different words at the same quad
			// count as duplicates.
			return x.Quad == y.Quad;
		}

		public int GetHashCode(Line obj)
		{
			return obj.Quad.GetHashCode();
		}

		public static readonly LineByQuadEqualityComparer Default = new LineByQuadEqualityComparer();
	}
}
