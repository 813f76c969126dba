namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>The control's state kept by the settings, sections, lists, fonts, toolbar and drag-and-drop calls.</summary>
	public partial class WordProcessorControl
	{
		/// <summary>The HTML add-on's assembly and object, as the host set them (the add-on is not present).</summary>
		internal System.Reflection.Assembly HtnAssembly;
		internal object HtnObject;
		/// <summary>The typefaces the toolbar offers (TerSetCustomFontList); null offers every installed one.</summary>
		internal string[] CustomFontList;
		/// <summary>The last number given to a tag.</summary>
		internal int LastTagId;
		/// <summary>The folder the open and save dialogs start in (TerSetDefDir).</summary>
		internal string DocDir = "";

		/// <summary>The characters and formats of a line (the external API's GetTerLine/TerGetLine).</summary>
		internal int TerGetLine(int lineNo, out string buf, out int[] attr) { return io.TerGetLine(lineNo, out buf, out attr); }
		/// <summary>The HTML divisions (from 1) paragraph formats are in.</summary>
		internal tc.StrDiv[] TerDiv;
		internal int TotalDivs;
	}
}
