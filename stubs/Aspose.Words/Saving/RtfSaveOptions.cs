// Stands in for Aspose.Words (paid licence, not used): the options of saving as RTF.
namespace Aspose.Words.Saving
{
	public class RtfSaveOptions
	{
		public SaveFormat SaveFormat => SaveFormat.Rtf;
	}
}
