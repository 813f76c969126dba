namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// The number of pages of a reference, as written ("xii, 340 pages") and as a number where
	/// the text gives one.
	/// </summary>
	public class PageCount
	{
		#region Properties

		public int? Count
		{
			get
			{
				if (string.IsNullOrEmpty(Text))
					return null;

				// The last number in the text counts the pages.
				var match = System.Text.RegularExpressions.Regex.Match(Text, @"(\d+)\D*$");
				return match.Success && int.TryParse(match.Groups[1].Value, out var count) ? count : (int?)null;
			}
		}

		public string Text { get; set; }

		#endregion Properties

		#region Methods

		public override string ToString() => Text ?? string.Empty;

		#endregion Methods
	}
}
