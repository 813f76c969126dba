/*
 * Extension methods that summarize a set of text lines: one finds the prevailing font among their
 * characters, the other estimates paragraph borders and alignment from line bounding boxes. Both
 * enumerate the input several times.
 */
using System.Linq;

namespace ZenlaNia.Pdf
{
	public static class LinesUtility
	{
		public static PdfFontInfo GetPrevalentFontInfo(this System.Collections.Generic.IEnumerable<PdfLineInfo> lineInfos)
		{
			if (lineInfos.Any() == false) return null;
			// Characters are grouped by font size, biggest group first; name, color, italic and
			// weight are then majority values within that size group only. If no line has
			// characters, First throws.
			var allChars = lineInfos
			   .SelectMany(l => l.Words)
			   .SelectMany(w => w.Characters)
			   .GroupBy(c => c.FontInfo.FontSize)
			   .OrderByDescending(g => g.Count())
			   .Select(g => new { g.Key, Characters = g });
			return new PdfFontInfo
			{
				FontSize = allChars.First().Key,
				FontName = allChars.First().Characters
					.GroupBy(c => c.FontInfo.FontName)
					.OrderByDescending(g => g.Count())
					.Select(g => g.Key).First(),
				Color = allChars.First().Characters
					.GroupBy(c => c.FontInfo.Color)
					.OrderByDescending(g => g.Count())
					.Select(g => g.Key).First(),
				IsItalic = allChars.First().Characters
					.GroupBy(c => c.FontInfo.IsItalic)
					.OrderByDescending(g => g.Count())
					.Select(g => g.Key).First(),
				Weight = allChars.First().Characters
					.GroupBy(c => c.FontInfo.Weight)
					.OrderByDescending(g => g.Count())
					.Select(g => g.Key).First()
			};
		}

		public static PdfParagraphAlignmentInfo GetAlignmentInfo(this System.Collections.Generic.IEnumerable<PdfLineInfo> lines)
		{
			var result = new PdfParagraphAlignmentInfo
			{
				LeftBorder = lines.Select(l => l.BBox.x1).Average(),
				RightBorder = lines.Select(l => l.BBox.x2).Average()
			};

			var count = lines.Count();
			// Too few lines to make a info
			if (count < 5) return result;

			var secondLineLeft = lines.ElementAt(1).BBox.x1;
			var secondLineRight = lines.ElementAt(1).BBox.x2;

			// At least 80 percent of the left values in the middle of the text must fall in a 5 range
			var isLeftJustified = lines.Skip(2).Take(count - 3).Where(l => l.BBox.x1 > secondLineLeft - 5 && l.BBox.x1 < secondLineLeft + 5).Count() > (count - 3) * 4 / 5;
			if (isLeftJustified)
			{
				result.LeftBorder = secondLineLeft;
            }
			// At least 80 percent of the right values in the middle of the text must fall in a 5 range
			var isRightJustified = lines.Take(1).Concat(lines.Skip(2).Take(count - 3)).Where(l => l.BBox.x2 > secondLineRight - 5 && l.BBox.x2 < secondLineRight + 5).Count() > (count - 3) * 4 / 5;
			if(isRightJustified)
			{
				result.RightBorder = secondLineRight;
            }

			// Left without right gives Left, and neither gives Centered; the indent flags are set
			// only when Justified.
			if (isLeftJustified)
			{
				if (isRightJustified)
				{
					result.Alignment = PdfParagraphAlignment.Justified;
					result.IsFirstLineIndented = lines.First().BBox.x1 > secondLineLeft + 5;
					result.IsLastLineIndented = lines.Last().BBox.x1 > secondLineLeft + 5;
				}
				else
					result.Alignment = PdfParagraphAlignment.Left;
			}
			else
			{
				result.Alignment = isRightJustified ? PdfParagraphAlignment.Right : PdfParagraphAlignment.Centered;
            }

			return result;
		}
	}

	public struct PdfParagraphAlignmentInfo
	{
		public PdfParagraphAlignment Alignment { get; internal set; }

		public bool IsFirstLineIndented { get; internal set; }

		internal bool IsLastLineIndented { get; set; }

		public double LeftBorder { get; internal set; }

		public double RightBorder { get; internal set; }
	}
}
