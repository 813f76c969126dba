namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// A selected area or embedded image of a page, rendered as a bitmap (null when only the quads were asked for).
	/// </summary>
	public class ImageContent : Content
	{
		public ImageContent(ContentType contentType, Annotation annotation) : base(contentType, annotation)
		{
		}

		public System.Drawing.Bitmap Image { get; set; }
	}
}
