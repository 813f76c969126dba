namespace ZenlaNia.Garvetro.Citations
{
	/// <summary>
	/// How a citation entry is written: its page range, prefix and suffix, and the switches
	/// (person only, year only, no parentheses, bibliography only, no bibliography, options).
	/// </summary>
	public class PlaceholderParameters
	{
		#region Properties

		public bool BibOnly { get; set; }

		public bool NoBib { get; set; }

		public bool NoPar { get; set; }

		public bool Option1 { get; set; }

		public bool Option2 { get; set; }

		public bool Option3 { get; set; }

		public PageRange PageRange { get; set; } = PageRange.Empty;

		public bool PersonOnly { get; set; }

		public string Prefix { get; set; } = string.Empty;

		public QuotationType QuotationType { get; set; }

		public RuleSetOverride RuleSetOverride { get; set; }

		public string Suffix { get; set; } = string.Empty;

		public bool UseStandardPrefix { get; set; }

		public bool UseStandardSuffix { get; set; }

		public bool YearOnly { get; set; }

		#endregion Properties
	}
}
