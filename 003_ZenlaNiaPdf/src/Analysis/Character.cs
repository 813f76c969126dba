namespace ZenlaNia.Pdf.Analysis
{
	/// <summary>
	/// An object that has the <see cref="ZenlaNia.Pdf.Analysis.FontStyle"/> info and the character from the PDF file.
	/// </summary>
	public class Character
	{
		/********************************************/
		#region Constructors (1)

		/// <summary>
		/// An object that has the <see cref="ZenlaNia.Pdf.Analysis.FontStyle"/> info and the character from the PDF file.
		/// </summary>
		public Character(Word word)
		{
			this.Word = word;
			// The character starts as '\0' until its text is assigned, so ToString gives that
			// value before then.
			this.Text = '\0';
		}

		#endregion
		/********************************************/

		#region Properties (4)

		public FontStyle FontStyle { get; internal set; }
		public Word Word { get; private set; }
		public char Text { get; internal set; }
		/// <summary>
		/// Unlike the other properties, Quad is publicly settable.
		/// </summary>
		public Quad Quad { get; set; }

		#endregion
		/********************************************/
		#region Methods (1)

		public override string ToString()
		{
			return Text.ToString();
		}

		#endregion
		/********************************************/
	}
}
