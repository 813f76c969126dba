using System.Linq;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		/// <summary>Shows the document's pane on the workspace, as outside the tests.</summary>
		private static Controls.PublicationPaneEx ShowPane(DocumentWrapper documentWrapper, PublicationPaneWorkspace workspace)
		{
			var factory = new TaskPaneFactory();
			AddIn.Value.Connect.CTPFactoryAvailable(factory);
			WithWindowsAnswered(() => documentWrapper.ShowPane(true, workspace), form => { });
			return (Controls.PublicationPaneEx)factory.Pane.ContentControl;
		}

		[Fact]
		public void ThePaneTakesInputAgainAfterTheRibbonsRefresh()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var pane = ShowPane(documentWrapper, PublicationPaneWorkspace.Reference);

			PerformRibbonCommand(documentWrapper.Document, RibbonControlIdentifier.Garvetro_RefreshPublication, PerformCommandType.RefreshPublication);

			Assert.True(pane.Enabled);
		}
	}
}
