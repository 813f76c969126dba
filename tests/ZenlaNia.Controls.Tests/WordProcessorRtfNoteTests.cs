using System.Text;
using Xunit;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>RTF files with unicode characters and endnotes, opened as the print form opens them.</summary>
	public partial class WordProcessorReadTests
	{
		[Fact]
		public void AUnicodeCharacterAtAFootersEnd_LeavesTheBodyOutOfTheFooter()
		{
			string rtf = @"{\rtf1\ansi\uc1{\fonttbl{\f0 Arial;}}{\footer\pard Footer \u8212}\pard Body\par}";
			OpenInPrintForm(Encoding.ASCII.GetBytes(rtf), ".rtf", wp => Assert.False(wp.draw.IsHdrFtrLine(UI.LineOf(wp, "Body"))));
		}

		[Fact]
		public void AnEndnotesMark_ShowsTheEndnotesNumber()
		{
			string rtf = @"{\rtf1\ansi\aendnotes{\fonttbl{\f0 Arial;}}\pard One{\super\chftn}{\footnote\ftnalt\pard{\super\chftn} First.}"
				+ @" two{\super\chftn}{\footnote\ftnalt\pard{\super\chftn} Second.}\par}";
			// The second note's mark is numbered 2 in the body and again in the note. The test
			// expects both right after "two" on the same line.
			OpenInPrintForm(Encoding.ASCII.GetBytes(rtf), ".rtf", wp => Assert.True(UI.LineOf(wp, "two22 Second.") >= 0));
		}

		[Fact]
		public void EndnotesAtTheSectionsEnd_StayThereAfterASave()
		{
			string rtf = @"{\rtf1\ansi\aendnotes{\fonttbl{\f0 Arial;}}\pard One{\super\chftn}{\footnote\ftnalt\pard{\super\chftn} Note.}\par}";
			string saved = null;
			// The first open produces the saved RTF, and the second open reads only that output.
			OpenInPrintForm(Encoding.ASCII.GetBytes(rtf), ".rtf", wp => saved = wp.Rtf);
			OpenInPrintForm(Encoding.ASCII.GetBytes(saved), ".rtf", wp => Assert.True(wp.EndnoteAtSect));
		}
	}
}
