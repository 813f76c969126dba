/*
 * Drives the citation style dialog through WithWindowsAnswered, which hands every window the
 * ribbon command opens to a callback, and checks whether the change-style ribbon command is
 * enabled.
 */
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		[Fact]
		public void TheCitationStyleDialogAddsAStyleOfTheOnlineLibraryAndTheDocumentTakesIt()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;

			// The user searches "nu", ticks the style that is not installed yet and applies it.
			WithWindowsAnswered(() => PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_ChangeCitationStyle, PerformCommandType.ShowCitationStyleDialog), form =>
			{
				// Other windows the command opens are left alone.
				if (!(form is Forms.CitationStyleDialog dialog)) return;
				dialog.Controls.Find("criteriaTextEditor", true).Single().Text = "nu";
				var node = dialog.Controls.Find("citationStyleTree", true).OfType<UltraTree>().Single().Nodes.FirstOrDefault(item => item.Enabled);
				// If no node is enabled or Apply stays disabled, the dialog is closed so that the
				// command can return.
				if (node != null) node.CheckedState = System.Windows.Forms.CheckState.Checked;
				var apply = (System.Windows.Forms.Button)dialog.Controls.Find("addCitationStyleButton", true).Single();
				if (apply.Enabled) apply.PerformClick();
				else dialog.Close();
			});

			// "[1]" in the text shows that a numbered style is now in use.
			Assert.Contains("[1]", document.Content.Text);
			Assert.Equal("Sources", BibliographyHeading(documentWrapper));
		}

		[Fact]
		public void TheRibbonsChangeCitationStyleIsDisabledForADocumentWithoutAProject()
		{
			var documentWrapper = Join(AddIn.Value.Word.Documents.Add());

			// A document joined this way has a publication but no project, and without a project
			// the command is off.
			Assert.True(documentWrapper.HasPublication);
			Assert.False(AddIn.Value.Connect.GetRibbonControlEnabledState(new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_ChangeCitationStyle), nameof(PerformCommandType.ShowCitationStyleDialog), documentWrapper.Document.ActiveWindow)));
		}
	}
}
