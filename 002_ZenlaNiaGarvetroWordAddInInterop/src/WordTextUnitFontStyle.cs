/*
 * Holds font style flags for a WordTextUnit, together with a Name, for COM clients. The flags are
 * independent, and nothing keeps combinations exclusive, so Subscript and Superscript can both be
 * true. OnRegister runs during COM registration and passes the type to ComRegisterHelpers.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD401")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordTextUnitFontStyle")]
	public class WordTextUnitFontStyle
	{
	#region Properties

		public string Name { get; set; }
		public bool Neutral { get; set; }
		public bool AllCaps { get; set; }
		public bool Bold { get; set; }
		public bool DoubleUnderline { get; set; }
		public bool Italic { get; set; }
		public bool SmallCaps { get; set; }
		public bool StrikeThrough { get; set; }
		public bool Subscript { get; set; }
		public bool Superscript { get; set; }
		public bool Underline { get; set; }
		#endregion
		#region Methods

	[ComRegisterFunction]
	public static void OnRegister(Type type)
	{
		ComRegisterHelpers.RegisterTypeMscoreeFix(type);
	}

	#endregion
}
}
