/*
 * Snapshots a range-like COM object into plain properties that COM clients can read. FromComObject
 * copies each member through late binding, and OnRegister runs during COM registration.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CA0C37B3-6265-4B32-9233-527F980DD403")]
	[ProgId("ZenlaNia.Garvetro.WordAddIn.Interop.WordRange")]
	public class WordRange
	{
		#region Properties

		public string Custom1 { get; set; }
		public int End { get; set; }

		public Microsoft.Office.Interop.Word.Range Range { get; set; }
		public int Start { get; set; }
		public Microsoft.Office.Interop.Word.WdOutlineLevel StyleOutlineLevel { get; set; }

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

		public WordRange() { }

		#endregion

		/// <summary>
		/// Each member is bound at run time, so a source object missing Custom1, End, Range, Start
		/// or StyleOutlineLevel throws. StyleOutlineLevel is cast to WdOutlineLevel, so an integer
		/// such as 1 becomes that enum value.
		/// </summary>
		public static WordRange FromComObject(dynamic comObject)
		{
			var wordRange = new WordRange();
			wordRange.Custom1 = comObject.Custom1;
			wordRange.End = comObject.End;
			wordRange.Range = comObject.Range;
			wordRange.Start = comObject.Start;
			wordRange.StyleOutlineLevel = (Microsoft.Office.Interop.Word.WdOutlineLevel)comObject.StyleOutlineLevel;
			// Reading Text is the one step allowed to fail: an exception or a null Text leaves the
			// property null, and the copy still completes.
			try { wordRange.Text = comObject.Text?.ToString(); } catch { }
			return wordRange;
		}

	}
}
