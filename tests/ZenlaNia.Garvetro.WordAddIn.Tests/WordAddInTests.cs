/*
 * Integration tests that start the add-in inside a real Word application once per process and
 * drive it as a user would, through ribbon callbacks on Connect, the text context menu, dialogs
 * and the task pane. The lazy AddIn connects Connect the way the host does; CiteInNewDocument
 * registers a fresh project as open in the desktop program, joins a new document to it, waits
 * until the project has loaded and cites the reference. Dialogs are answered by WinForms timers
 * that inspect open forms while the add-in's modal loops pump messages, and background work is
 * awaited with SpinUntil. WordEngine.IsUnitTest is kept true between calls and turned off only
 * while dialogs are meant to appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Internal;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Interop.Word;
using Xunit;
using ZenlaNia.Garvetro.Citations;

// The engine, the bridge and Connect keep static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaNia.Garvetro.WordAddIn.Tests
{
	public partial class WordAddInTests
	{
		/// <summary>
		/// What the host does for the add-in, once per process as Word does: Word with a document,
		/// Connect connected and started. Word runs add-ins on the .NET Framework, whose
		/// application settings the add-in changes in memory; Mono hands out read-only copies, so
		/// one changeable collection stands in.
		/// </summary>
		private static readonly Lazy<(Application Word, Connect Connect)> AddIn = new Lazy<(Application, Connect)>(() =>
		{
			// The field is found by its type and not by its name, so whichever private static
			// field of ConfigurationManager holds the configuration system is used.
			var field = typeof(ConfigurationManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
				.FirstOrDefault(f => f.FieldType == typeof(IInternalConfigSystem));
			// No replacement when no such field exists; the type check stops the wrapper from
			// being wrapped again.
			if (field?.GetValue(null) is IInternalConfigSystem inner && !(inner is ChangeableAppSettings))
				field.SetValue(null, new ChangeableAppSettings(inner));

			// Set before anything else, so the add-in starts in test mode, where it shows no
			// dialogs.
			WordEngine.IsUnitTest = true;
			var word = new Application();
			word.Documents.Add().Content.Text = "Before after";
			var connect = new Connect();
			// Passed by reference as the custom arguments the host hands over; an empty array
			// gives none.
			Array custom = new object[0];
			// Connection first and startup completion after it, in the order the host calls them.
			connect.OnConnection(word, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			connect.OnStartupComplete(ref custom);
			return (word, connect);
		});

		private sealed class ChangeableAppSettings : IInternalConfigSystem
		{
			private readonly IInternalConfigSystem _inner;
			private readonly NameValueCollection _appSettings;

			internal ChangeableAppSettings(IInternalConfigSystem inner)
			{
				_inner = inner;
				// A copy of the appSettings section, or an empty collection when that section is
				// not a NameValueCollection; writes stay in memory for the rest of the process.
				_appSettings = new NameValueCollection(inner.GetSection("appSettings") as NameValueCollection ?? new NameValueCollection());
			}

			public bool SupportsUserConfig => _inner.SupportsUserConfig;
			/// <summary>
			/// Only appSettings is redirected to the copy; every other section still comes from the
			/// wrapped system.
			/// </summary>
			public object GetSection(string configKey) => configKey == "appSettings" ? _appSettings : _inner.GetSection(configKey);
			public void RefreshConfig(string sectionName) => _inner.RefreshConfig(sectionName);
		}

		[Fact]
		public void StartingTheAddInLoadsItsTemplateSettingsContextMenusAndRibbon()
		{
			var (word, connect) = AddIn.Value;

			Assert.Same(word, WordEngine.Application);
			Assert.NotNull(WordEngine.Settings);
			// The add-in's template must be listed among Word's add-ins and installed.
			Assert.Contains(word.AddIns.Cast<AddIn>(), addIn => addIn.Name == WordAddInTemplate.TEMPLATENAME && addIn.Installed);
			// The context menu of text holds the add-in's popup with its buttons.
			var textMenu = word.CommandBars["Text"];
			Assert.Contains(textMenu.Controls.Cast<Microsoft.Office.Core.CommandBarControl>(), control => control is Microsoft.Office.Core.CommandBarPopup);

			// The ribbon XML names every control the add-in knows, each with a callback of Connect.
			var ribbon = XElement.Parse(connect.GetCustomUI("Microsoft.Word.Document"));
			var ids = ribbon.Descendants().Select(e => (string)e.Attribute("id")).Where(id => id != null).ToList();
			// Sorting both sides requires each RibbonControlIdentifier name to appear exactly once
			// as an id in the ribbon XML, with no extra ids.
			Assert.Equal(Enum.GetNames(typeof(RibbonControlIdentifier)).OrderBy(n => n), ids.OrderBy(n => n));
			// Every attribute named get… or on… counts as a callback; Distinct removes repeats,
			// since several controls share one callback.
			var callbacks = ribbon.DescendantsAndSelf().SelectMany(e => e.Attributes()).Where(a => a.Name.LocalName.StartsWith("get") || a.Name.LocalName.StartsWith("on")).Select(a => a.Value).Distinct();
			// GetMethod finds only public methods, so a callback Connect declares as non-public
			// fails here, and an overloaded name throws.
			Assert.All(callbacks, name => Assert.NotNull(typeof(Connect).GetMethod(name)));
		}

		[Fact]
		public void TheRibbonListsTheOpenProjectWhoseReferenceIsThenCitedInTheDocument()
		{
			var word = AddIn.Value.Word;
			var document = word.Documents.Add();
			document.Content.Text = "Before after";
			var project = new Project { Name = "Thesis" };
			var reference = new Reference(project) { Title = "On Citing", Year = "2001" };
			reference.Authors.Add(new Person(project, "Miller", "Ann"));
			project.References.Add(reference);
			var projectFile = System.IO.Path.GetTempFileName();
			var knownProject = new KnownProject { Name = "Thesis", ConnectionString = projectFile, ConnectionIdentifier = projectFile, ProjectType = ProjectType.DesktopSQLite };
			// Registering the project as open in the desktop program is what makes it appear in
			// the ribbon's project list.
			GarvetroBridge.AddOpenProject(knownProject, project);
			var documentWrapper = Join(document);

			// The ribbon's project list offers the project the desktop program has open; choosing it links the document.
			var connect = AddIn.Value.Connect;
			var list = new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_ProjectList), null, document.ActiveWindow);
			// Single fails if the temp file's project is missing from the list or listed twice.
			var index = Enumerable.Range(0, connect.GetKnownProjectsCount(list)).Single(i => connect.GetKnownProjectId(list, i) == knownProject.ConnectionString);
			Assert.Equal("Thesis", connect.GetKnownProjectName(list, index));
			connect.ChangeProject(list, "Thesis", index);
			// The name alone can be set before loading ends, so the status is checked as well.
			SpinUntil(() => documentWrapper.Project?.Name == project.Name && documentWrapper.Status != DocumentWrapperStatus.LoadingProject);

			// Position 6 in "Before after" is just after "Before".
			document.Range(6, 6).Select();
			documentWrapper.InsertReferences(new List<GarvetroEntity> { reference });

			Assert.Single(documentWrapper.Publication.WordPlaceholders);
			Assert.Contains("Miller", document.Content.Text);
			// The window's project id equals the connection string, showing the document is linked
			// to this known project.
			Assert.Equal(knownProject.ConnectionString, UIController.GetDocumentWrapperProjectId(documentWrapper.Document.ActiveWindow));
		}

		/// <summary>
		/// Joins the document as the wrapper collection's Add does after its check for Word's main
		/// window, which Mono cannot tell. The add-in runs on Word's window thread: with its context
		/// here, a project's load (a background worker) ends on the test's thread, in SpinUntil,
		/// and not on a pool thread beside the steps of the test that follow.
		/// </summary>
		private static DocumentWrapper Join(Document document)
		{
			// Set before the wrapper exists, so any work it posts from the load already finds this
			// context.
			System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
			var documentWrapper = new DocumentWrapper(document);
			WordEngine.DocumentWrappers.Add(documentWrapper);
			documentWrapper.Initialize();
			return documentWrapper;
		}

		/// <summary>
		/// A new document of the running Word, linked to a project with one reference that the
		/// desktop program has open (with what fill adds), with the reference cited at the position.
		/// </summary>
		private static (DocumentWrapper DocumentWrapper, Reference Reference) CiteInNewDocument(string text, int position, Action<Project> fill = null)
		{
			var word = AddIn.Value.Word;
			var document = word.Documents.Add();
			document.Content.Text = text;
			// A GUID in the name makes every test's project distinct among the open projects the
			// bridge holds; the "N" format has no hyphens.
			var project = new Project { Name = "Paper" + Guid.NewGuid().ToString("N") };
			// SequenceNumber 1 is the number tagged exports write after "#", as in "{Miller, 2001
			// #1@12}".
			var reference = new Reference(project) { Title = "On Citing", Year = "2001", SequenceNumber = 1 };
			reference.Authors.Add(new Person(project, "Miller", "Ann"));
			project.References.Add(reference);
			// fill runs before the project is registered and loaded, so what it adds is part of
			// the project the document sees.
			fill?.Invoke(project);
			var projectFile = System.IO.Path.GetTempFileName();
			var knownProject = new KnownProject { Name = project.Name, ConnectionString = projectFile, ConnectionIdentifier = projectFile, ProjectType = ProjectType.DesktopSQLite };
			GarvetroBridge.AddOpenProject(knownProject, project);

			var documentWrapper = Join(document);
			documentWrapper.ChangeProject(knownProject, true);
			// Waits until the loaded project carries this test's unique name and is no longer
			// loading; after 20 seconds the test goes on and the later steps fail.
			SpinUntil(() => documentWrapper.Project?.Name == project.Name && documentWrapper.Status != DocumentWrapperStatus.LoadingProject);
			// An empty range at position: with "Some text" and 4, the citation goes after "Some",
			// before the space.
			document.Range(position, position).Select();
			documentWrapper.InsertReferences(new List<GarvetroEntity> { reference });
			return (documentWrapper, reference);
		}

		/// <summary>The button of the add-in's popup in Word's context menu of text.</summary>
		private static Microsoft.Office.Core.CommandBarButton ContextMenuButton(CommandBarButtonType type)
		{
			// Single requires exactly one popup in the text context menu, the add-in's.
			var popup = AddIn.Value.Word.CommandBars["Text"].Controls.Cast<Microsoft.Office.Core.CommandBarControl>().OfType<Microsoft.Office.Core.CommandBarPopup>().Single();
			// Buttons are matched by their Tag, which holds the CommandBarButtonType name.
			return popup.Controls.Cast<Microsoft.Office.Core.CommandBarControl>().OfType<Microsoft.Office.Core.CommandBarButton>().Single(button => button.Tag == type.ToString());
		}

		[Fact]
		public void TheContextMenuDeletesTheSelectedCitation()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			var placeholder = documentWrapper.Publication.WordPlaceholders.Single();
			var range = placeholder.GetRangeSave();
			// One past the start puts the cursor inside the citation, which is what the delete
			// button acts on.
			document.Range(range.Start + 1, range.Start + 1).Select();

			ContextMenuButton(CommandBarButtonType.DeletePlaceholder).Execute();

			Assert.Empty(documentWrapper.Publication.WordPlaceholders);
			Assert.DoesNotContain(document.GetAllContentControls(), control => control.IsGarvetroPlaceholder());
		}

		[Fact]
		public void TheContextMenuUnlinksTheSelectedCitationIntoText()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			var entry = documentWrapper.Publication.WordPlaceholders.Single().Entries.Single();
			// The cursor goes inside the entry's own range, so unlinking acts on this citation.
			document.Range(entry.RangeStart + 1, entry.RangeStart + 1).Select();

			ContextMenuButton(CommandBarButtonType.UnlinkPlaceholderField).Execute();

			Assert.Empty(documentWrapper.Publication.WordPlaceholders);
			// Unlinking leaves the formatted citation as plain text.
			Assert.Contains("(Miller 2001)", document.Content.Text);
		}

		[Fact]
		public void ExportWithTaggedPlaceholdersWritesEachCitationAsTheAddInReadsItBack()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			// A page range of "12" turns into "@12" after the reference's sequence number in the
			// export.
			documentWrapper.Publication.WordPlaceholders.Single().Entries.Single().PageRange = PageRange.Empty.Update("12");

			using (new DialogAnswerer())
				WordEngine.PerformCommand(PerformCommandType.SaveAsPlainTextWithPlaceholder);

			Assert.Contains("{Miller, 2001 #1@12}", document.Content.Text);
			// Parsing the exported text must give back the same page range, so export and import
			// agree on the format.
			Assert.True(InsertParameters.TryParse(document.Content.Text, out var parameters));
			Assert.Equal("12", parameters.Single().PageRange.ToString());
		}

		[Fact]
		public void EndNoteCitationsAreConvertedWhenAReferenceOfTheProjectHasNoNotes()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			// A collapsed range at the document start; InsertAfter extends it over the inserted
			// text, and the field is added over that range.
			var oldCitation = document.Range(0, 0);
			oldCitation.InsertAfter("[Smith 1999]");
			document.Fields.Add(oldCitation, Type.Missing, "ADDIN EN.CITE <EndNote><Cite><Author>Smith</Author><Year>1999</Year><RecNum>5</RecNum>"
				+ "<record><rec-number>5</rec-number><contributors><authors><author>Smith, Bo</author></authors></contributors><titles><title>Fields</title></titles><dates><year>1999</year></dates></record></Cite></EndNote>", false);

			using (new DialogAnswerer())
				PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_ConvertEndNoteCitations, PerformCommandType.ConvertEndNoteCitations);

			Assert.DoesNotContain("EN.CITE", document.Content.Text);
			Assert.DoesNotContain("[Smith 1999]", document.Content.Text);
			// The converted citation names the EndNote author, so the add-in made a placeholder
			// from the field's embedded record.
			Assert.Contains(documentWrapper.Publication.WordPlaceholders, placeholder => placeholder.Text.Contains("Smith"));
		}

		[Fact]
		public void CitationsMoveIntoFootnotesAndBackIntoTheTextWithTheProgressDialogClosingAfterEach()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			void Convert(RibbonControlIdentifier id, PerformCommandType command)
			{
				using (var answerer = new DialogAnswerer())
				{
					PerformRibbonCommand(document, id, command);
					// Checked after each conversion, so a progress dialog still open more than 10
					// seconds after it first appeared fails the step that left it.
					Assert.False(answerer.ProgressDialogLeftOpen);
				}
			}

			Convert(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_Footnote, PerformCommandType.ConvertPlaceholderLocation_Footnote);
			Assert.Equal(1, document.Footnotes.Count);
			// The story type shows the placeholder itself now lives in the footnotes and not only
			// that a footnote was added.
			Assert.Equal(WdStoryType.wdFootnotesStory, documentWrapper.Publication.WordPlaceholders.Single().GetRangeSave().StoryType);

			Convert(RibbonControlIdentifier.Garvetro_ConvertPlaceholderLocation_InText, PerformCommandType.ConvertPlaceholderLocation_InText);
			Assert.Equal(0, document.Footnotes.Count);
			Assert.Equal(WdStoryType.wdMainTextStory, documentWrapper.Publication.WordPlaceholders.Single().GetRangeSave().StoryType);
		}

		/// <summary>The first line of the document's bibliography: its heading where it has one.</summary>
		private static string BibliographyHeading(DocumentWrapper documentWrapper) => documentWrapper.Publication.Bibliography.Range.Fields[1].Result.Text.Split('\r')[0];

		[Fact]
		public void TheBibliographyStartsWithTheHeadingTheDocumentOptionsChoose()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var properties = documentWrapper.DocumentProperties;
			// Without options set, the heading is "References".
			Assert.Equal("References", BibliographyHeading(documentWrapper));

			properties.BibliographyCustomHeading = true;
			properties.BibliographyCustomHeadingText = "Works cited";
			documentWrapper.FormatPublication();
			Assert.Equal("Works cited", BibliographyHeading(documentWrapper));

			// The custom heading is turned off first so that only the no-heading option is in
			// force.
			properties.BibliographyCustomHeading = false;
			properties.BibliographyNoHeading = true;
			documentWrapper.FormatPublication();
			Assert.StartsWith("Miller, Ann", BibliographyHeading(documentWrapper));
		}

		[Fact]
		public void TaggedCitationsThatStandTogetherComeBackAsOneCitation()
		{
			// 39 is the length of the whole text, 20 for the first tag, 14 for the second and 5
			// for " text", so the setup citation goes at the end and leaves both tags untouched.
			var (documentWrapper, _) = CiteInNewDocument("{Miller, 2001 #1@12}{Lee, 2020 #3} text", 39);
			var document = documentWrapper.Document;

			using (new DialogAnswerer())
				PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_ConvertGarvetroTaggedCitations, PerformCommandType.ConvertGarvetroTaggedCitations);

			// The setup citation keeps one entry; the two adjacent tags become a single
			// placeholder with two entries, giving 1 and 2 in order.
			Assert.Equal(new[] { 1, 2 }, documentWrapper.Publication.WordPlaceholders.Select(placeholder => placeholder.Entries.Count).OrderBy(count => count));
		}

		[Fact]
		public void ExportWithHyperlinksLeavesTheCitationsAsTextWithTheirHyperlinks()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			// The citation's field result, e.g. "(Miller 2001)".
			var result = documentWrapper.Publication.WordPlaceholders.Single().GetRangeSave().Fields[1].Result;
			// Start+1 to Start+7 skips the opening parenthesis and covers the six letters of
			// "Miller", which becomes the hyperlink's text.
			document.Fields.Add(document.Range(result.Start + 1, result.Start + 7), Type.Missing, "HYPERLINK \"#Miller\"", false);

			using (new DialogAnswerer())
				WordEngine.PerformCommand(PerformCommandType.SaveAsPlainTextWithHyperlinks);

			// Single shows the citation fields are gone and only the hyperlink field remains.
			var hyperlink = document.Fields.Cast<Field>().Single();
			Assert.Equal("HYPERLINK \"#Miller\"", hyperlink.Code.Text);
			Assert.Equal("Miller", hyperlink.Result.Text);
		}

		[Fact]
		public void TheContextMenusOptionButtonsFollowTheSelectionAndSwitchBackAlsoInTheSameCitation()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			var entry = documentWrapper.Publication.WordPlaceholders.Single().Entries.Single();
			var personOnly = ContextMenuButton(CommandBarButtonType.PersonOnlyButton);
			void SelectCitation()
			{
				// Moving away first and back gives the menu a real change of selection, so it
				// reads the entry's options again.
				document.Range(0, 0).Select();
				document.Range(entry.RangeStart + 1, entry.RangeStart + 1).Select();
			}

			SelectCitation();
			personOnly.Execute();
			Assert.True(entry.PersonOnly);
			SelectCitation();
			// The button shows as pressed while the cursor is in a citation that has this option.
			Assert.Equal(Microsoft.Office.Core.MsoButtonState.msoButtonDown, personOnly.State);
			personOnly.Execute();
			Assert.False(entry.PersonOnly);

			// A second click without leaving the citation switches back as well.
			foreach (var button in new[] { personOnly, ContextMenuButton(CommandBarButtonType.YearOnlyButton), ContextMenuButton(CommandBarButtonType.NoParButton) })
			{
				button.Execute();
				// One of the three options is on after the first click, whichever button it was.
				Assert.True(entry.PersonOnly || entry.YearOnly || entry.NoPar);
				button.Execute();
				Assert.False(entry.PersonOnly || entry.YearOnly || entry.NoPar);
			}
		}

		[Fact]
		public void TheRibbonRefreshFormatsTheCitationsAnew()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			// The name is changed only on the project object, so only the refresh can bring it
			// into the text.
			reference.Authors[0].LastName = "Walker";

			var connect = AddIn.Value.Connect;
			var refresh = new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_RefreshPublication), nameof(PerformCommandType.RefreshPublication), document.ActiveWindow);
			// The refresh must be enabled for a linked document before it is clicked.
			Assert.True(connect.GetRibbonControlEnabledState(refresh));
			connect.PerformRibbonCommand(refresh);

			Assert.Contains("Walker", document.Content.Text);
			Assert.DoesNotContain("Miller", document.Content.Text);
		}

		[Fact]
		public void ClosingTheLastDocumentOfAProjectLeavesTheProjectWholeForTheNextDocument()
		{
			var (first, reference) = CiteInNewDocument("Some text", 4);
			var knownProject = first.KnownProject;
			// Closing without saving must also remove the wrapper from the add-in's collection.
			first.Document.Close(false);
			Assert.DoesNotContain(first, WordEngine.DocumentWrappers);

			var documentWrapper = Join(AddIn.Value.Word.Documents.Add());
			documentWrapper.ChangeProject(knownProject, true);
			// Waits for any loaded project, not a name, since the project is the one from the
			// first document.
			SpinUntil(() => documentWrapper.Project != null && documentWrapper.Status != DocumentWrapperStatus.LoadingProject);
			// The new document's project must still hold the reference, matched by Id, after its
			// previous document was closed.
			Assert.Contains(documentWrapper.Project.References, item => item.Id == reference.Id);
		}

		[Fact]
		public void TheDesktopProgramsChangeOfAReferenceReachesTheDocumentAndItsRefresh()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text", 4);
			// Only the object's year changes; the add-in learns of it through the program's change
			// message.
			reference.Year = "2005";
			// The add-in formats the document anew on the program's message, on its own thread.
			SpinUntil(() => documentWrapper.Document.Content.Text.Contains("Miller, Ann (2005)") && documentWrapper.Status != DocumentWrapperStatus.FormattingPublication);

			PerformRibbonCommand(documentWrapper.Document, RibbonControlIdentifier.Garvetro_RefreshPublication, PerformCommandType.RefreshPublication);
			// After the refresh the citation in the text shows the new year too.
			Assert.Contains("(Miller 2005)", documentWrapper.Document.Content.Text);
		}

		[Fact]
		public void TheDesktopProgramsChangeOfAKnowledgeItemReachesTheAddInAndBothKeepTheCategories()
		{
			KnowledgeItem knowledgeItem = null;
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4, project =>
			{
				knowledgeItem = project.AllKnowledgeItems.Add(new KnowledgeItem(project) { Text = "Quoted" });
				knowledgeItem.Categories.Add(new Category(project, "Chapter", null));
			});
			// The document's project holds its own copy of the knowledge item, separate from the
			// program's object.
			var copy = documentWrapper.Project.AllKnowledgeItems.Single();

			// Knowledge items do not report their changes; the program reports it for its collection.
			knowledgeItem.Text = "Quoted anew";
			// A Changed record for this item at index 0 reproduces what the program raises for its
			// collection.
			knowledgeItem.Project.AllKnowledgeItems.ReproduceCollectionChange(new ZenlaNia.Collections.CollectionChangedEventArgs<KnowledgeItem>(ZenlaNia.Collections.CollectionChangeType.Changed, new ZenlaNia.Collections.CollectionChangeRecord<KnowledgeItem>(knowledgeItem, 0, 0)));
			// The add-in's event worker sets the copy's text before it fills its categories again: both are waited for.
			SpinUntil(() => copy.Text == "Quoted anew" && copy.Categories.Count > 0);

			Assert.Equal("Quoted anew", copy.Text);
			// Refilling the copy's categories must not add duplicates: exactly one, like the
			// program's item.
			Assert.Single(copy.Categories);
			Assert.Single(knowledgeItem.Categories);
		}

		[Fact]
		public void TheDocumentOptionsSuppressTheBibliographyAlsoOnRefresh()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			Assert.Contains("Miller, Ann", documentWrapper.Publication.Bibliography.Range.Text);

			// The user ticks "no bibliography" in the dialog and confirms.
			ConfirmDocumentOptions(document, dialog => ((System.Windows.Forms.CheckBox)dialog.Controls.Find("bibliographyNoCheckBox", true).Single()).Checked = true);
			Assert.DoesNotContain("Miller, Ann", documentWrapper.Publication.Bibliography.Range.Text);

			// A refresh must keep the no-bibliography choice and not bring the entries back.
			PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_RefreshPublication, PerformCommandType.RefreshPublication);
			Assert.DoesNotContain("Miller, Ann", documentWrapper.Publication.Bibliography.Range.Text);
		}

		[Fact]
		public void TheRibbonsStyleListChangesTheDocumentsCitationStyle()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var document = documentWrapper.Document;
			var before = document.Content.Text;
			var connect = AddIn.Value.Connect;
			var list = new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_CitationStyleDropDown), null, document.ActiveWindow);
			var count = connect.GetCitationStylesCount(list);
			// The first style that differs from the selected one, so the click is a real change.
			var index = Enumerable.Range(0, count).First(i => connect.GetCitationStyleId(list, i) != connect.GetSelectedCitationStyleId(list));

			connect.CitationStyleListClick(list, connect.GetCitationStyleName(list, index), index);

			Assert.Equal(connect.GetCitationStyleId(list, index), connect.GetSelectedCitationStyleId(list));
			// The choice is also stored in the document's properties.
			Assert.Equal(connect.GetCitationStyleId(list, index), documentWrapper.DocumentProperties.CitationStyleId);
			Assert.NotEqual(before, document.Content.Text);
		}

		[Fact]
		public void ThePaneListsTheProjectsReferences()
		{
			var (documentWrapper, reference) = CiteInNewDocument("Some text", 4);
			var factory = new TaskPaneFactory();
			AddIn.Value.Connect.CTPFactoryAvailable(factory);
			// Off so ShowPane really creates and shows the pane; the finally restores it even when
			// ShowPane throws, since the other tests rely on it being true.
			WordEngine.IsUnitTest = false;
			try
			{
				documentWrapper.ShowPane(true, PublicationPaneWorkspace.Reference);
			}
			finally
			{
				WordEngine.IsUnitTest = true;
			}

			var pane = Assert.IsType<Controls.PublicationPaneEx>(factory.Pane.ContentControl);
			Assert.True(factory.Pane.Visible);
			Assert.Same(documentWrapper, pane.DocumentWrapper);
			var references = PaneList(pane, "referenceControl");
			// The list item for the reference must also show it as cited.
			Assert.Contains(references.ListViewItems.AllItems, item => item.Entity.Id == reference.Id && item.Quoted);
		}

		[Fact]
		public void TheRibbonsOpenProjectButtonShowsTheFileDialogWithTheProjectFilter()
		{
			var (documentWrapper, _) = CiteInNewDocument("Some text", 4);
			var open = new RibbonControl(nameof(RibbonControlIdentifier.Garvetro_OpenAndChangeProject), nameof(PerformCommandType.OpenAndChangeProject), documentWrapper.Document.ActiveWindow);

			// Each window that opens is read (the choices of its lists) and cancelled.
			var windows = new List<string>();
			WithWindowsAnswered(() => AddIn.Value.Connect.PerformRibbonCommand(open), form =>
			{
				// Records the form's type name and every item of its combo boxes joined by " / ",
				// then closes it to cancel.
				windows.Add(form.GetType().Name + ": " + string.Join(" / ", System.Windows.Forms.ControlUtility.GetAllControls(form).OfType<System.Windows.Forms.ComboBox>().SelectMany(box => box.Items.Cast<object>())));
				form.Close();
			});

			// Exactly one window opened, and its choices include the project file filter.
			Assert.Contains("Garvetro (*.garvetro)", Assert.Single(windows));
		}

		/// <summary>Performs the ribbon control's command on the document's window, as a click on it does.</summary>
		private static void PerformRibbonCommand(Document document, RibbonControlIdentifier id, PerformCommandType command)
			=> AddIn.Value.Connect.PerformRibbonCommand(new RibbonControl(id.ToString(), command.ToString(), document.ActiveWindow));

		/// <summary>Opens the document options from the ribbon, lets choose set the dialog's controls and confirms with OK.</summary>
		private static void ConfirmDocumentOptions(Document document, Action<Forms.DocumentOptionsDialog> choose)
			=> WithWindowsAnswered(() => PerformRibbonCommand(document, RibbonControlIdentifier.Garvetro_ShowDocumentOptionsDialog, PerformCommandType.ShowDocumentOptionsDialog), form =>
			{
				// Other forms are left open; after OK closes the dialog it is no longer among the
				// open forms, so it is not answered twice.
				if (!(form is Forms.DocumentOptionsDialog dialog)) return;
				choose(dialog);
				((System.Windows.Forms.Button)dialog.Controls.Find("okButton", true).Single()).PerformClick();
			});

		/// <summary>
		/// Runs the action as outside the tests, where the add-in shows its dialogs, and hands each
		/// window that is open to answer every 100 ms.
		/// </summary>
		private static void WithWindowsAnswered(Action action, Action<System.Windows.Forms.Form> answer)
		{
			// A WinForms timer ticks only while this thread pumps messages, as a modal dialog
			// inside the action does.
			using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					// A snapshot, because answer may close forms and so change OpenForms while it
					// is iterated.
					foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
						answer(form);
				};
				timer.Start();
				// Off only for the action itself, and restored in finally even when the action
				// throws.
				WordEngine.IsUnitTest = false;
				try
				{
					action();
				}
				finally
				{
					WordEngine.IsUnitTest = true;
				}
			}
		}

		/// <summary>
		/// The host's factory: creates the control the ProgId names and keeps the pane.
		/// </summary>
		private sealed class TaskPaneFactory : ICTPFactory
		{
			/// <summary>
			/// Holds the pane made by the latest CreateCTP call.
			/// </summary>
			internal TaskPane Pane { get; private set; }

			public CustomTaskPane CreateCTP(string CTPAxID, string CTPTitle, object CTPParentWindow = null)
			{
				// The pane's control is the add-in type whose ProgId equals the requested id;
				// Single fails on none or several.
				var type = typeof(Connect).Assembly.GetTypes().Single(t => t.GetCustomAttribute<System.Runtime.InteropServices.ProgIdAttribute>()?.Value == CTPAxID);
				Pane = new TaskPane((System.Windows.Forms.Control)Activator.CreateInstance(type));
				return Pane;
			}
		}

		private sealed class TaskPane : CustomTaskPane
		{
			private bool _visible;
			internal TaskPane(System.Windows.Forms.Control control) { ContentControl = control; }

			public string Title => string.Empty;
			public object Application => null;
			public object Window => null;
			public object ContentControl { get; }
			/// <summary>
			/// Setting Visible raises VisibleStateChange, as the host does when a pane is shown or
			/// hidden.
			/// </summary>
			public bool Visible { get => _visible; set { _visible = value; VisibleStateChange?.Invoke(this); } }
			public int Height { get; set; }
			public int Width { get; set; }
			/// <summary>
			/// Panes start docked on the right.
			/// </summary>
			public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;
			public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }
			public void Delete() { }
			public event CustomTaskPaneEvents_DockPositionStateChangeEventHandler DockPositionStateChange;
			public event CustomTaskPaneEvents_VisibleStateChangeEventHandler VisibleStateChange;
		}

		private sealed class RibbonControl : IRibbonControl
		{
			internal RibbonControl(string id, string tag, object context)
			{
				Id = id;
				Tag = tag;
				Context = context;
			}

			public string Id { get; }
			public object Context { get; }
			public string Tag { get; }
		}

		/// <summary>
		/// Answers the Save As dialog that a conversion shows with a new file, and notes a
		/// progress dialog left open after the conversion (closing it, so the test goes on).
		/// </summary>
		internal sealed class DialogAnswerer : IDisposable
		{
			/// <summary>
			/// Ticks only while a message loop runs on the test's thread, such as a modal dialog or
			/// SpinUntil.
			/// </summary>
			private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
			/// <summary>
			/// When a progress dialog was first seen; it is never reset, so the 10 seconds count
			/// from the first one.
			/// </summary>
			private DateTime? _progressShown;

			internal DialogAnswerer()
			{
				// A fresh file name in the temp folder, so each answerer saves to its own new
				// file.
				var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".docx");
				_timer.Tick += (sender, e) =>
				{
					foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
					{
						if (form is Forms.ProgressDialog)
						{
							// Keeps the first time seen; later ticks only compare against it.
							_progressShown = _progressShown ?? DateTime.Now;
							// Past 10 seconds the dialog counts as left open and is closed so the
							// conversion can return.
							if (DateTime.Now - _progressShown > TimeSpan.FromSeconds(10))
							{
								ProgressDialogLeftOpen = true;
								form.Close();
							}
						}
						else if (form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) is System.Windows.Forms.SaveFileDialog dialog)
						{
							// Mono's dialog: the file name typed in, then its Save button.
							((System.Windows.Forms.ComboBox)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
							// The private click handler is called directly, as a click on Save
							// would.
							typeof(System.Windows.Forms.FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
						}
					}
				};
				_timer.Start();
			}

			internal bool ProgressDialogLeftOpen { get; private set; }

			/// <summary>
			/// Stops and releases the timer; windows still open stay open.
			/// </summary>
			public void Dispose() => _timer.Dispose();
		}

		private static void SpinUntil(Func<bool> condition)
		{
			// A 20-second deadline; on timeout the method returns without throwing and the test's
			// own asserts report the failure.
			var until = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < until)
			{
				// Pumps messages so WinForms timers and work posted to the synchronization context
				// can run while the condition is polled.
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		[Fact]
		public void ChapterBookmarksAreFoundByKindAndIdAndRemovedWithTheirRange()
		{
			// A document of a new Word application, so no add-in wrapper is joined to it.
			var document = new Application().Documents.Add();
			document.Content.Text = "Introduction text";
			var id = Guid.NewGuid();
			// Characters 0 to 12 are "Introduction"; 13 to 17 is "text".
			var range = document.Range(0, 12);

			var first = RangeUtility.AddBookmark(range, BookmarkTargetType.Category, id.ToString());
			// A second mark for the same id and kind on another range.
			var second = RangeUtility.AddBookmark(document.Range(13, 17), BookmarkTargetType.Category, id.ToString());

			// Several marks of one entity get their own count in the name.
			Assert.NotEqual(first.Name, second.Name);
			Assert.Equal(id, RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.Category, true).TargetId);
			// Only category marks exist, so asking for a keyword mark finds nothing.
			Assert.Null(RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.Keyword));
			// GetCategoryRanges finds both marks of the id.
			Assert.Equal(2, document.GetCategoryRanges().Count());

			// Deleting the mark at the first range leaves the second one in place.
			RangeUtility.DeleteGarvetroBookmarkInfo(range);
			Assert.Null(RangeUtility.GetGarvetroBookmarkInfo(range, BookmarkTargetType.Category, true));
			Assert.Single(document.GetCategoryRanges());
		}

		[Fact]
		public void TaggedPlaceholderOptionsAreReadPerToken()
		{
			// "see \" sets the prefix and "@45-47" the pages; ", 1999" has no author, so it is
			// year only; "Smith," has no year, so it is person only, and the text after "\" is the
			// suffix.
			Assert.True(InsertParameters.TryParse("{see \\Miller, 2001 #12@45-47}; {, 1999 #3}{Smith, #4 \\ff.}", out var parameters));

			Assert.Equal(3, parameters.Count);
			Assert.Equal("see", parameters[0].Prefix);
			Assert.Equal("45-47", parameters[0].PageRange.ToString());
			Assert.True(parameters[1].YearOnly);
			Assert.True(parameters[2].PersonOnly);
			Assert.Equal("ff.", parameters[2].Suffix);
			// Text without any tagged placeholder is rejected.
			Assert.False(InsertParameters.TryParse("No tagged placeholder", out _));
		}

		[Fact]
		public void TheProcessorOfAnExecutableIsReadFromItsHeader()
		{
			// The test assembly itself is expected to be x86; a file that does not exist gives
			// Unknown instead of an exception.
			Assert.Equal(NativeMethods.PePlatform.x86, NativeMethods.GetExecutablePlatformSave(typeof(WordAddInTests).Assembly.Location));
			Assert.Equal(NativeMethods.PePlatform.Unknown, NativeMethods.GetExecutablePlatformSave("missing.exe"));
		}
	}
}
