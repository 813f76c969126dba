namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// An ISBN as written; hyphens and spaces are not part of the number.
	/// </summary>
	public class Isbn
	{
		#region Constructors

		public Isbn(string text)
		{
			Text = text;
		}

		#endregion Constructors

		#region Properties

		public string Number => Text?.Replace("-", string.Empty).Replace(" ", string.Empty);

		public string Text { get; }

		#endregion Properties

		#region Methods

		public static implicit operator string(Isbn isbn) => isbn?.Text;

		public static explicit operator Isbn(string text) => text == null ? null : new Isbn(text);

		public override string ToString() => Text ?? string.Empty;

		#endregion Methods
	}
}
