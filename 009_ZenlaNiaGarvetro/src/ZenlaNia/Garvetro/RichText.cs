namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// A text field of an entity that is kept as plain text and as RTF.
	/// </summary>
	public class RichText
	{
		#region Properties

		public string Rtf { get; set; }

		public string Text { get; set; }

		#endregion Properties

		#region Methods

		public override string ToString() => Text ?? string.Empty;

		#endregion Methods
	}
}
