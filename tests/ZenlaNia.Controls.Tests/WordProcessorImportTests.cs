using System.IO;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	public partial class WordProcessorReadTests
	{
		[Fact]
		public void AContinuationParagraphOfAnOldStyleList_HasNoNumberAndIsNotCounted()
		{
			using (var wp = new WordProcessorControl())
			{
				wp.CreateControl();
				const string item = @"\pard{\*\pn\pnlvlbody\pndec{\pntxta .}}\fi-360\li720 ";
				wp.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}" + item + @"One\par\pard{\*\pn\pnlvlcont}\li720 More of one\par" + item + @"Two\par" + item + @"Three\par}";
				wp.TerBulletToText(true, false);
				Assert.Equal("1.\tOne\nMore of one\n2.\tTwo\n3.\tThree", wp.Text);
			}
		}
	}
}
