namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// The document that is closing and the location it was opened from.
	/// </summary>
	public class DocumentClosingArgs : System.EventArgs
	{
		public DocumentClosingArgs(ZenlaNia.Pdf.Document document, Location location)
		{
			Document = document;
			Location = location;
		}

		public ZenlaNia.Pdf.Document Document { get; }

		public Location Location { get; }
	}
}
