using System.Collections.Generic;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Selected text as plain text and RTF. Sources holds the marks it was joined from, if it was made from marks.
	/// </summary>
	public class TextContent : Content
	{
		public TextContent(ContentType contentType, Annotation annotation) : base(contentType, annotation)
		{
		}

		public string Text { get; set; }

		public string Rtf { get; set; }

		public List<Annotation> Sources { get; set; } = new List<Annotation>();
	}
}
