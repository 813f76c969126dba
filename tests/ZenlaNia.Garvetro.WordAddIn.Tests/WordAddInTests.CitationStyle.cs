using System.Linq;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void TheRibbonsChangeCitationStyleIsDisabledForADocumentWithoutAProject()
		{
			var documentWrapper = Join(AddIn.Value.Word.Documents.Add());

			Assert.True(documentWrapper.HasPublication);
			Assert.False(AddIn.Value.Connect.GetRibbonControlEnabledState(new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_ChangeCitationStyle), nameof(PerformCommandType.ShowCitationStyleDialog), documentWrapper.Document.ActiveWindow)));
		}
	}
}
