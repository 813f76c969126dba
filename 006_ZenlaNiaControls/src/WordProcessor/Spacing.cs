namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// Paragraph spacing in twips; a null value is unknown (differs across the selection) or left unchanged.
	/// </summary>
	public class Spacing
	{
		public Spacing(int? before, int? after, int? line, LineSpacingType lineSpacingType)
		{
			Before = before;
			After = after;
			Line = line;
			LineSpacingType = lineSpacingType;
		}

		public int? After { get; set; }
		public int? Before { get; set; }
		public int? Line { get; set; }
		public LineSpacingType LineSpacingType { get; set; }
	}

	/// <summary>
	/// Paragraph indentation in twips; a null value is unknown (differs across the selection) or left unchanged.
	/// </summary>
	public class Indentation
	{
		public int? FirstLine { get; set; }
		public IndentationType IndentationType { get; set; }
		public int? Left { get; set; }
		public int? Right { get; set; }
	}
}
