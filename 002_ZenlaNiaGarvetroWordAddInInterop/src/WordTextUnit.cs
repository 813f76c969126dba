/*
 * Describes one run of text to write into Word, with its font, style flags, reading order,
 * optional hyperlink id and a flag to insert a paragraph after it. The constructor guarantees
 * FontStyle is never null on a new instance and sets reading order to left-to-right. Other members
 * keep their defaults: null strings, font size 0 and false.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD397")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordTextUnit")]
	public class WordTextUnit
	{
	#region Properties
		public string FontName { get; set; }
		public double FontSize { get; set; }
		public WordTextUnitFontStyle FontStyle { get; set; }
		public bool InsertParagraphAfter { get; set; }
		public string HyperlinkId { get; set; }
		public Microsoft.Office.Interop.Word.WdReadingOrder ReadingOrder { get; set; }
		public string Text { get; set; }
		#endregion

		#region Methods
		[ComRegisterFunction]
		public static void OnRegister(Type type)
		{
			ComRegisterHelpers.RegisterTypeMscoreeFix(type);
		}
		#endregion

		#region Constructors

		public WordTextUnit()
		{
			FontStyle = new WordTextUnitFontStyle();
			ReadingOrder = Microsoft.Office.Interop.Word.WdReadingOrder.wdReadingOrderLtr;
		}

		#endregion

	}
}
