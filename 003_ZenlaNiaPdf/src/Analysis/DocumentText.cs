/*
 * Wraps an Aspose.Words document and converts its content to RTF or plain text each time a
 * property is read; nothing is cached.
 */
namespace ZenlaNia.Pdf.Analysis
{
	public class DocumentText
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Aspose.Words.Document Document { get; private set; }
		public string PageRange { get; internal set; }

		public string ContentAsRtf => System.RtfUtility.DocumentToRtf(Document, null);

		public string ContentAsPlainText => Document.ToString(Aspose.Words.SaveFormat.Text);

		/// <summary>
		/// Internal, so only code in this assembly can create instances.
		/// </summary>
		internal DocumentText(Aspose.Words.Document document)
		{
			Document = document;
		}
	}
}
