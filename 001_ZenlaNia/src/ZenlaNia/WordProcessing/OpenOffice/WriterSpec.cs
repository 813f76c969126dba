/*
 * Names Writer style families and the file formats offered for saving.
 */
namespace ZenlaNia.WordProcessing.OpenOffice
{
	internal enum WriterStyleFamily
	{
		CharacterStyles, ParagraphStyles, FrameStyles, PageStyles, NumberingStyles, CellStyles,ShapeStyles
	}
	public enum FileFormat
	{
		Excel, Native, Rtf, Txt
	}
}
