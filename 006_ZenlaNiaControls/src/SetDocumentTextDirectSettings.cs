/*
 * Holds one ApplyParagraphFormatType choice; EditorBrowsable(Never) keeps the type out of
 * IntelliSense lists.
 */
#pragma warning disable IDE1006 // Benennungsstile
using System.ComponentModel;

namespace ZenlaNia.Controls
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SetDocumentTextDirectSettings
	{
		public SetDocumentTextDirectSettings()
		{
		}

		public ApplyParagraphFormatType ApplyParagraphFormatType
		{
			get;
			set;
		}
	}
}
#pragma warning restore IDE1006 // Benennungsstile
