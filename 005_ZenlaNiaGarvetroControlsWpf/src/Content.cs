namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// What a tool hands on from the selection: the kind of content, the hidden annotation that holds its quads, and
	/// the label of the pages it comes from.
	/// </summary>
	public abstract class Content
	{
		protected Content(ContentType contentType, Annotation annotation)
		{
			ContentType = contentType;
			Annotation = annotation;
		}

		public ContentType ContentType { get; }

		public Annotation Annotation { get; }

		public string PageRange { get; set; }
	}
}
