using System.Linq;
using System.Windows.Forms;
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

		[Fact]
		public void AQuotationInsertedFromThePaneTakesTheStyleTheDocumentOptionsChoose()
		{
			KnowledgeItem knowledgeItem = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text", 9, project =>
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted", QuotationType = QuotationType.DirectQuotation, Reference = project.References.Single() }));
			var document = documentWrapper.Document;
			ConfirmDocumentOptions(document, dialog =>
			{
				var box = (ComboBox)dialog.Controls.Find("directQuotationStyleComboBox", true).Single();
				box.SelectedItem = box.Items.Cast<object>().Single(style => style.ToString() == "Strong");
			});
			var list = ShowPane(documentWrapper, PublicationPaneWorkspace.Knowledge).Controls.Find("knowledgeControl", true).OfType<Controls.GarvetroEntityTabPageControl>().Single().ListView;
			document.Range(0, 0).Select();

			list.SelectFirst(knowledgeItem.Id);
			list.InsertSelectedItems();

			var start = document.Content.Text.IndexOf("Quoted");
			Assert.Equal("Strong", ((Microsoft.Office.Interop.Word.Style)document.Range(start, start + 6).Style).NameLocal);
		}
	}
}
