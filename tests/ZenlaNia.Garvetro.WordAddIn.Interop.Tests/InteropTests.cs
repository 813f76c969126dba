/*
 * Runs the Word interop layer against a live Word application. It covers document properties read
 * and written through the template, VBA events passed on as static .NET events, tag and bookmark
 * names, event arguments parsed from what the template sends, the named-pipe wire format, the
 * serialization binders, and data carriers copied from COM-like objects. The Word tests build
 * their document with NewDocument and subscribe to a static VBABridge event before they register
 * the VBA events. Their finally blocks always unsubscribe, unregister and resume events, because
 * that bridge state outlives one test and the serial run hands it to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using Xunit;
using ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe;

// VBABridge and ApplicationUtility keep static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaNia.Garvetro.WordAddIn.Interop.Tests
{
	public class InteropTests
	{
		/// <summary>
		/// Each call creates an Application object and adds an empty document to it, so every test
		/// works on a document that holds only its own text.
		/// </summary>
		private static Document NewDocument(string text)
		{
			var document = new Application().Documents.Add();
			// Inserting at the empty range 0..0 puts the text at the very start, so character
			// positions in the tests count from the first letter: Range(0, 5) of "Cited here." is
			// "Cited".
			document.Range(0, 0).InsertBefore(text);
			return document;
		}

		[Fact]
		public void DocumentPropertiesAreStoredUnderTheirNumberThroughTheTemplate()
		{
			var document = NewDocument("Text");

			// Before any write the property is reported absent, and a string read of it yields
			// null rather than throwing.
			Assert.False(document.HasDocumentPropery(DocumentPropertyType.CitationStyleId));
			Assert.Null(document.GetDocumentProperty<string>(DocumentPropertyType.CitationStyleId));
			// SetDocumentProperty reports success with true; the later calls ignore the result.
			Assert.True(document.SetDocumentProperty(DocumentPropertyType.CitationStyleId, "style-1"));
			document.SetDocumentProperty(DocumentPropertyType.ShowPublicationPane, true);
			// The enum goes in as its int value and is read back with the enum type, so the read
			// converts the stored number into a member.
			document.SetDocumentProperty(DocumentPropertyType.InsertPlaceholderLocation, (int)WdStoryType.wdFootnotesStory);

			// The add-in's names read what the older names stored: the stored name is the number.
			Assert.Equal("style-1", document.GetDocumentProperty<string>(DocumentPropertyType.CitationStyle));
			Assert.True(document.GetDocumentProperty<bool>(DocumentPropertyType.PublicationPaneVisible));
			// The same name is used for the write and the read, so this checks only the
			// int-to-enum round trip.
			Assert.Equal(WdStoryType.wdFootnotesStory, document.GetDocumentProperty<WdStoryType>(DocumentPropertyType.InsertPlaceholderLocation));

			// The content-control appearance and the active grouping set are kept apart.
			document.SetDocumentProperty(DocumentPropertyType.ActiveBibliographyGroupingSetId, "set-1");
			// This is written after the grouping set id, so if both used one stored entry the read
			// of "set-1" below would fail.
			document.SetDocumentProperty(DocumentPropertyType.ContentControlAppearance, (int)WdContentControlAppearance.Hidden);
			Assert.Equal("set-1", document.GetDocumentProperty<string>(DocumentPropertyType.ActiveBibliographyGroupingSetId));
			Assert.Equal(WdContentControlAppearance.Hidden, document.GetDocumentProperty<WdContentControlAppearance>(DocumentPropertyType.ContentControlAppearance));

			// An undefined enum number is logged and read as the default.
			document.SetDocumentProperty(DocumentPropertyType.NumeralSystem, 999);
			// 999 is no WdStoryType member, so the read falls back to default(WdStoryType) instead
			// of returning an out-of-range enum value.
			Assert.Equal(default(WdStoryType), document.GetDocumentProperty<WdStoryType>(DocumentPropertyType.NumeralSystem));

			// After removal even a name that only aliases a stored number reports absent.
			document.RemoveAllGarvetroDocumentProperties();
			Assert.False(document.HasDocumentPropery(DocumentPropertyType.CitationStyle));
			// Removal must leave notifications running: VBABridge state is static, and the
			// following tests rely on events arriving.
			Assert.False(VBABridge.IsNotificationSuspended);
		}

		[Fact]
		public void PlaceholderFieldMacroWrapsTheRangeInAControlAndReportsFieldChanges()
		{
			var document = NewDocument("Cited here. More text.");
			var counts = new List<int>();
			// The handler checks that the sender is the very document object the test created,
			// then records each event's FieldCount, so counts lists the field totals in the order
			// the events fired.
			EventHandler<FieldCollectionChangedEventsArgs> handler = (s, e) => { Assert.Same(document, s); counts.Add(e.FieldCount); };
			VBABridge.FieldCollectionChanged += handler;
			try
			{
				// Clearing the flag first makes the assertion below prove that this
				// RegisterVBAEvents call set it, not an earlier test.
				VBABridge.IsInitialized = false;
				document.Application.RegisterVBAEvents();
				Assert.True(VBABridge.IsInitialized);
				VBABridge.Observe(document);

				// The field is laid over "Cited" (0..5), and the returned wrapper carries its
				// code, result and stored range end.
				var field = document.AddGarvetroPlaceholderField(document.Range(0, 5), "ADDIN GarvetroPlaceholder{\"Id\":1}");

				Assert.Equal("ADDIN GarvetroPlaceholder{\"Id\":1}", field.Code);
				Assert.Equal("Cited", field.Result.Text);
				// The stored RangeEnd is the end of the result text, not of the whole field.
				Assert.Equal(field.Result.End, field.RangeEnd);
				// The result sits inside a content control, which is the wrapping that the test
				// name refers to.
				Assert.NotNull(field.Result.ParentContentControl);
				// Adding the document's only field raises one event with the count 1.
				Assert.Equal(new[] { 1 }, counts);

				// Text typed before the field moves it; unlinking leaves the result text.
				document.Range(0, 0).InsertBefore("New: ");
				Assert.Equal("Cited", field.Result.Text);
				// Unlink turns the field into plain result text, and the bridge reports the new
				// total of 0.
				field.Field.Unlink();
				Assert.Equal(new[] { 1, 0 }, counts);
				// "New: " followed by the former result shows that the text stayed in place after
				// unlinking.
				Assert.StartsWith("New: Cited here.", document.Content.Text);

				// Suspended events reach nobody.
				VBABridge.SuspendEvents();
				// This field is added while events are suspended, so the list must still hold only
				// 1 and 0.
				document.AddGarvetroPlaceholderField(document.Range(0, 3), "ADDIN GarvetroPlaceholder");
				Assert.Equal(new[] { 1, 0 }, counts);
			}
			finally
			{
				// The order is: drop the handler, unregister, then resume, so the next test starts
				// with no stale handler and with events flowing.
				VBABridge.FieldCollectionChanged -= handler;
				document.Application.UnRegisterVBAEvents();
				VBABridge.ResumeEvents();
			}
		}

		[Fact]
		public void SelectionInAChapterBookmarkRaisesSelectedChapterChanged()
		{
			// "\r" is Word's paragraph mark, so Range(0, 12) is exactly "Introduction" and the
			// document is 22 characters long.
			var document = NewDocument("Introduction\rBody text");
			var id = Guid.NewGuid();
			// The bookmark name is the category tag, "001" and the 32 hex digits of the id ("N"
			// format has no hyphens); the event arguments cut the id from this name.
			document.Bookmarks.Add(BookmarkConstants.CategoryTag + "001" + id.ToString("N"), document.Range(0, 12));
			var chapters = new List<Guid>();
			EventHandler<ChapterSelectionChangedEventArgs> handler = (s, e) => chapters.Add(e.ChapterId);
			VBABridge.SelectedChapterChanged += handler;
			try
			{
				VBABridge.IsInitialized = false;
				document.Application.RegisterVBAEvents();
				VBABridge.Observe(document, true, false, false);
				// The template macro runs in Word and finds the bookmark just added.
				Assert.True(document.RunMacro<bool>(WordMacro.ContainsChapters));

				// Position 3 lies inside the chapter bookmark, so the event carries its id.
				document.Range(3, 3).Select();
				// Position 20 is in "Body text", outside the bookmark, so the event carries
				// Guid.Empty.
				document.Range(20, 20).Select();

				// Exactly one event for each selection change, in order: the chapter, then none.
				Assert.Equal(new[] { id, Guid.Empty }, chapters);
			}
			finally
			{
				VBABridge.SelectedChapterChanged -= handler;
				document.Application.UnRegisterVBAEvents();
				VBABridge.ResumeEvents();
			}
		}

		[Fact]
		public void ApplicationMacrosAndVersionChecks()
		{
			var document = NewDocument("Text");
			document.TrackRevisions = true;
			// true switches tracking off, and false switches it back on, as the asserts around it
			// show.
			document.SuspendTrackRevisions(true);
			Assert.False(document.TrackRevisions);
			document.SuspendTrackRevisions(false);
			Assert.True(document.TrackRevisions);

			// These version asserts hold only where the Word in use reports major version 16.
			Assert.True(document.Application.IsWord2013OrHigher());
			Assert.False(document.Application.IsWord2003());
			Assert.Equal(16, document.Application.GetVersion());

			// An unknown macro fails in Word; the bridge passes the failure on.
			Assert.ThrowsAny<Exception>(() => VBABridge.RunMacro(document.Application, WordMacro.Unittest));
		}

		[Fact]
		public void TagsAreBuiltAndTakenApart()
		{
			var id = Guid.NewGuid();
			// CreateTag joins a tag constant and an id, and the two getters below take the result
			// apart again.
			var tag = ContentControlConstants.CreateTag(ContentControlConstants.PlaceholderTag, id.ToString());

			Assert.Equal(ContentControlConstants.PlaceholderTag, ContentControlConstants.GetTagConstantFromTag(tag));
			Assert.Equal(id, ContentControlConstants.GetIdFromTag(tag));
			// Text after the legacy constant does not change which constant is found.
			Assert.Equal(ContentControlLegacyConstants.KeywordTag, ContentControlConstants.GetTagConstantFromTag(ContentControlLegacyConstants.KeywordTag + "x#y"));
			// A bare constant has no id part, so GetIdFromTag throws IndexOutOfRangeException;
			// callers must know that a tag carries an id before asking for it.
			Assert.Throws<IndexOutOfRangeException>(() => ContentControlConstants.GetIdFromTag(ContentControlConstants.BibliographyTag));
			Assert.StartsWith(BookmarkConstants.GarvetroTag, BookmarkConstants.KnowledgeItemTag);
			// Each bookmark tag starts with GarvetroTag and has TagLength characters, so the id
			// part of a bookmark name starts at the same offset for every tag.
			Assert.Equal(BookmarkConstants.TagLength, BookmarkConstants.KnowledgeItemTag.Length);
		}

		[Fact]
		public void EventArgsParseWhatTheTemplateSends()
		{
			var id = Guid.NewGuid();
			// The layout matches the chapter bookmark in the test above: tag, "001", then 32 hex
			// digits.
			var bookmark = BookmarkConstants.KnowledgeItemTag + "001" + id.ToString("N");

			Assert.Equal(id, new KnowledgeItemSelectionChangedEventArgs(bookmark).KnowledgeItemId);
			Assert.Equal(id, new ChapterSelectionChangedEventArgs(bookmark).ChapterId);
			// A name too short to hold an id gives Guid.Empty for chapters rather than an
			// exception.
			Assert.Equal(Guid.Empty, new ChapterSelectionChangedEventArgs(" ").ChapterId);
			// Field arguments take the id after an 8-character prefix ("12345678" plus 32 hex
			// digits); null or empty text gives Guid.Empty.
			Assert.Equal(Guid.Empty, new FieldSelectionChangedEventArgs(null, "").PlaceholderId);
			Assert.Equal(id, new FieldSelectionChangedEventArgs(null, "12345678" + id.ToString("N")).PlaceholderId);
			// Unlike the chapter arguments, the knowledge-item arguments throw when the name is
			// too short to hold an id.
			Assert.Throws<ArgumentOutOfRangeException>(() => new KnowledgeItemSelectionChangedEventArgs("_CTVK001abc"));

			// The first argument is matched to a ShortcutType and the second is kept as the key
			// string.
			var shortcut = new ShortcutPressedEventArgs("OpenCitspaceReferences", "F8");
			Assert.Equal(ShortcutType.ActivateGarvetroPaneReferences, shortcut.ShortcutType);
			Assert.Equal("F8", shortcut.KeyString);
			// The match is case-sensitive: the same name in lower case is refused with
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => new ShortcutPressedEventArgs("opencitspacereferences", "F8"));

			// Built from an action alone, both id lists are empty rather than null.
			var changed = new PublicationGarvetroEntitiesChanged(System.Collections.Specialized.NotifyCollectionChangedAction.Add);
			Assert.Empty(changed.NewIds);
			Assert.Empty(changed.OldIds);
		}

		[Fact]
		public void WireFormatIsJsonInABinaryFormatterStringRecord()
		{
			// The same settings object must be passed to Serialize and Deserialize so that both
			// sides treat the JSON alike.
			var settings = new JsonSerializerSettings();
			var data = new WordProcessorPipeData { Message = WordAddInMessage.Handshake, Argument = "arg", Stream = new byte[] { 1, 2, 3 } };
			var formatter = new WordAddInBinaryFormatter();

			using (var stream = new MemoryStream())
			{
				formatter.Serialize(stream, data, settings);
				stream.Position = 0;
				// What goes on the pipe is one serialized string holding the JSON.
				var json = (string)new BinaryFormatter().Deserialize(stream);
				Assert.Contains("\"Argument\":\"arg\"", json);

				stream.Position = 0;
				// The byte array comes back intact; Json.NET writes byte[] as a Base64 string.
				var back = formatter.Deserialize<WordProcessorPipeData>(stream, settings);
				Assert.Equal(WordAddInMessage.Handshake, back.Message);
				Assert.Equal("arg", back.Argument);
				Assert.Equal(new byte[] { 1, 2, 3 }, back.Stream);

				stream.Position = 0;
				var list = new List<WordProcessorPipeData> { data, new WordProcessorPipeData() };
				// Rewinding and then truncating empties the stream, so the list is not read after
				// the bytes of the earlier record.
				stream.SetLength(0);
				formatter.Serialize(stream, list, settings);
				stream.Position = 0;
				// The non-generic overload takes the target type and returns object, hence the
				// cast.
				var batch = (List<WordProcessorPipeData>)formatter.Deserialize(stream, typeof(List<WordProcessorPipeData>), settings);
				// A default-constructed item comes back with Message Unknown.
				Assert.Equal(new[] { WordAddInMessage.Handshake, WordAddInMessage.Unknown }, batch.Select(d => d.Message).ToArray());
			}

			// Anything but a string record is refused.
			using (var stream = new MemoryStream())
			{
				new BinaryFormatter().Serialize(stream, 42);
				stream.Position = 0;
				// A boxed int record is not a string record, so it is refused with
				// SerializationException before any JSON is read.
				Assert.Throws<System.Runtime.Serialization.SerializationException>(() => formatter.Deserialize<WordProcessorPipeData>(stream, settings));
			}
			// ToString lists only Message and Argument, each line ending in Environment.NewLine;
			// Stream is left out.
			Assert.Equal("Message: Handshake" + Environment.NewLine + "Argument: arg" + Environment.NewLine, data.ToString());
		}

		[Fact]
		public void BindersRebuildGenericTypesByShortAssemblyName()
		{
			var type = typeof(Dictionary<string, List<WordProcessorPipeData>>);
			// The full name of a closed generic embeds the assembly-qualified names of its
			// arguments; swapping in a different version of the interop assembly gives a name that
			// matches only if the version is ignored.
			var name = type.FullName.Replace(typeof(WordProcessorPipeData).Assembly.FullName, "ZenlaNia.Garvetro.WordAddIn.Interop, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null");

			// Both binders resolve the name to the local type, so the assembly is matched by its
			// short name.
			Assert.Equal(type, new GarvetroSerializationBinder().BindToType(type.Assembly.FullName, name));
			Assert.Equal(type, new GarvetroWordAddInDeserializationBinder().BindToType(type.Assembly.FullName, name));
			// A non-generic name that carries another version binds as well.
			Assert.Equal(typeof(WordProcessorPipeData), new GarvetroSerializationBinder().BindToType("ZenlaNia.Garvetro.WordAddIn.Interop, Version=0.0.0.0", typeof(WordProcessorPipeData).FullName));
			// An assembly that cannot be found yields null rather than an exception.
			Assert.Null(new GarvetroSerializationBinder().BindToType("NoSuchAssembly", "X"));

			// Json.NET names generic arguments by short assembly name only, without a comma after it.
			var simple = "System.Collections.Generic.List`1[[System.Guid, mscorlib]]";
			// The argument "[[System.Guid, mscorlib]]" ends with the assembly name and no version
			// part, and it still has to bind.
			Assert.Equal(typeof(List<Guid>), new GarvetroSerializationBinder().BindToType("mscorlib", simple));
			Assert.Equal(typeof(List<Guid>), new GarvetroWordAddInDeserializationBinder().BindToType("mscorlib", simple));
		}

		[Fact]
		public void BindersRebuildAGenericNestedInTheSameGeneric()
		{
			// The full name holds List`1 inside List`1's own argument brackets, two levels of [[
			// ]], and both binders have to rebuild both levels.
			var type = typeof(List<List<Guid>>);

			Assert.Equal(type, new GarvetroSerializationBinder().BindToType(type.Assembly.FullName, type.FullName));
			Assert.Equal(type, new GarvetroWordAddInDeserializationBinder().BindToType(type.Assembly.FullName, type.FullName));
		}

		[Fact]
		public void ComDataCarriers()
		{
			// The setter trims the surrounding spaces, and IsBibliography follows from the trimmed
			// code.
			var field = new WordField { Code = "  ADDIN GARVETRO.BIBLIOGRAPHY  " };
			Assert.Equal("ADDIN GARVETRO.BIBLIOGRAPHY", field.Code);
			Assert.True(field.IsBibliography);
			// Assigning null keeps the previous code instead of clearing it.
			field.Code = null;
			Assert.Equal("ADDIN GARVETRO.BIBLIOGRAPHY", field.Code);
			// A placeholder code clears IsBibliography, so the flag follows whatever code is set.
			field.Code = "ADDIN GarvetroPlaceholder";
			Assert.False(field.IsBibliography);

			// FromComObject reads its members dynamically, so an ExpandoObject works as long as it
			// has every member it reads; the test sets each of them.
			dynamic source = new ExpandoObject();
			source.Code = "ADDIN GarvetroPlaceholder"; source.Field = null; source.FootnoteIndex = 2; source.FootnoteReference = "2";
			source.IndexForSorting = 7.0; source.IsBibliography = false; source.NeedsCharacterCasingForFootnoteCitation_Always = true;
			source.NeedsCharacterCasingForFootnoteCitation_StartOnly = false; source.NeedsCharacterCasingForInTextCitation = false;
			source.RangeEnd = 9; source.PageNumber = 1; source.ParagraphRangeStart = 0; source.StyleName = "Normal";
			source.StoryType = 2; source.Tag = "t"; source.Text = "x"; source.Text2 = null;
			// StoryType 2 converts to wdFootnotesStory.
			WordField copy = WordField.FromComObject(source);
			Assert.Equal(WdStoryType.wdFootnotesStory, copy.StoryType);
			Assert.Equal(9, copy.RangeEnd);
			Assert.Null(copy.Text2);

			var collection = new WordFieldCollection();
			collection.Add(copy);
			collection.Add(field);
			// The predicate matches only the copy (RangeEnd 9); field keeps RangeEnd 0, so it
			// remains and moves to index 0.
			collection.Remove(f => f.RangeEnd == 9);
			Assert.Same(field, collection.GetFieldAtIndex(0));
			Assert.Equal(1, collection.Count);

			dynamic range = new ExpandoObject();
			range.Custom1 = "{A #1}"; range.End = 6; range.Range = null; range.Start = 0; range.StyleOutlineLevel = 1;
			// The outline level 1 converts to wdOutlineLevel1; the source has no Text member, and
			// Text stays null.
			WordRange wordRange = WordRange.FromComObject(range);
			Assert.Equal(WdOutlineLevel.wdOutlineLevel1, wordRange.StyleOutlineLevel);
			Assert.Null(wordRange.Text);

			// New carriers start with zero counts and left-to-right reading order.
			Assert.Equal(0, new WordPlaceholderCitation().Count);
			Assert.Equal(0, new WordBibliographyCitation().PlaceholderCitationsTextUnitsCount);
			Assert.Equal(WdReadingOrder.wdReadingOrderLtr, new WordTextUnit().ReadingOrder);
			// ToString writes five labelled lines in a fixed order, each ending in "\r\n"; the
			// Code property is printed under the label ErrorCode.
			Assert.Equal("MacroName: M\r\nFunctionName: F\r\nErrorCode: 5\r\nLineNumber: 3\r\nDescription: D\r\n",
				new VBAException { MacroName = "M", FunctionName = "F", Code = 5, LineNumber = 3, Description = "D" }.ToString());
		}
	}
}
