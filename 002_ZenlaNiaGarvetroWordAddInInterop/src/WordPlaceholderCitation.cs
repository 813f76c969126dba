/*
 * Holds one placeholder citation, made of its bookmark id, code, Word field and formatted text
 * units, for COM clients. Count returns 0 for a null TextUnits array, while GetTextUnit then
 * throws; any index outside 0 to Count - 1 also throws.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD395")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordPlaceholderCitation")]
	public class WordPlaceholderCitation
	{
		#region Properties

		public string BookmarkId { get; set; }
		public string Code { get; set; }
		public int Count
		{
			get
			{
				return TextUnits == null ? 0 : TextUnits.Length;
			}
		}
		public Microsoft.Office.Interop.Word.Field Field { get; set; }

		public WordTextUnit[] TextUnits { get; set; }

		#endregion

		#region Methods

		public WordTextUnit GetTextUnit(int index)
		{
			return TextUnits[index];
		}

	[ComRegisterFunction]
	public static void OnRegister(Type type)
	{
		ComRegisterHelpers.RegisterTypeMscoreeFix(type);
	}
	#endregion
}
}
