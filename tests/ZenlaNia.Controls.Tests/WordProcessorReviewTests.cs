/*
 * Drives the word processor's review features through calls on a control hosted in a shown form.
 * The features covered are tracked insertions and deletions with their reviewers, page and merge
 * fields, form fields and drop-down lists, hyperlinks and image maps, and comments kept in
 * separate stories. Each test loads an RTF fixture and then asserts on Text, Selection or the
 * control's tables after each call. The calls run in order on one control, so every step sees the
 * state the earlier steps left.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZenlaNia.Controls.WordProcessor;

namespace ZenlaNia.Controls.Tests
{
	/// <summary>The word processor's tracked changes, fields, links and comments.</summary>
	public partial class WordProcessorReviewTests
	{
		/// <summary>
		/// The editor is filled into a shown form before Rtf is set, so it has a handle and a size
		/// when the fixture loads. Disposing the form at the end of the using also disposes the
		/// editor, which is one of its controls.
		/// </summary>
		private static void WithEditor(string rtf, System.Action<WordProcessorControl> test)
		{
			using (var form = new Form())
			{
				var editor = new WordProcessorControl { Dock = DockStyle.Fill };
				form.Controls.Add(editor);
				form.Show();
				editor.Rtf = rtf;
				test(editor);
			}
		}

		/// <summary>
		/// The revision table has two entries. The test reads the second one as reviewer 2, so
		/// reviewer ids run one above the RTF table index that \revauth1 and \revauthdel1 use.
		/// </summary>
		private const string Revisions = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\*\revtbl{Unknown;}{Alice;}}\pard Keep {\revised\revauth1 added}{\deleted\revauthdel1 gone} end\par}";

		[Fact]
		public void ChangesAreFoundAcceptedRejectedAndTrackedByReviewer()
		{
			WithEditor(Revisions, wp =>
			{
				string name;
				Assert.True(wp.TerGetReviewerInfo(2, out name));
				Assert.Equal("Alice", name);
				// The inserted run comes before the deleted run, so the first change found and
				// selected is "added".
				Assert.True(wp.TerFindNextChange(true, true));
				Assert.Equal("added", wp.Selection.Text);
				Assert.False(wp.TerDeleteReviewer(2));

				// Accepting both changes keeps the inserted text and drops the deleted text, so
				// the count is 2.
				Assert.Equal(2, wp.TerAcceptChanges(true, false, true));
				Assert.Equal("Keep added end", wp.Text);
				Assert.True(wp.TerDeleteReviewer(2));

				// Reloading brings both changes back, so rejection starts from the same state.
				// Rejecting drops "added" and keeps "gone".
				wp.Rtf = Revisions;
				Assert.Equal(2, wp.TerRejectChanges(true, false, true));
				Assert.Equal("Keep gone end", wp.Text);

				// With tracking on, the typed "New " becomes a tracked insertion.
				// TerLocateChangedChar finds it through TrackRev at column 0. It is now the only
				// change, so rejecting it returns 1 and restores the text.
				Assert.True(wp.TerEnableTracking(true, "Bob", true, 0, Color.Empty, 0, Color.Empty));
				wp.Select(0, 0);
				wp.Selection.Rtf = @"{\rtf1 New }";
				int line = 0, col = 0;
				Assert.True(wp.TerLocateChangedChar(wp.TrackRev, 0, true, ref line, ref col, true));
				Assert.Equal(0, col);
				Assert.Equal(1, wp.TerRejectChanges(true, false, true));
				Assert.Equal("Keep gone end", wp.Text);
			});
		}

		private const string Fields = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\pard Page {\field{\*\fldinst PAGE}{\fldrslt 7}} of {\field{\*\fldinst NUMPAGES}{\fldrslt 9}}\par "
			+ @"Dear {\field{\*\fldinst MERGEFIELD Name \\* MERGEFORMAT}{\fldrslt x}}, bye\par "
			+ @"Text {\field{\*\fldinst FORMTEXT {\*\formfield{\fftype0{\*\ffname First}}}}{\fldrslt hello}}\par}";

		[Fact]
		public void FieldsAreWorkedOutMergedAndFoundByName()
		{
			WithEditor(Fields, wp =>
			{
				Assert.StartsWith("Page 1 of 1\n", wp.Text);
				// The handler supplies data only for "Name" and returns false for any other name.
				wp.MergeData += (object sender, string name, out string data) =>
				{
					data = name == "Name" ? "Ann" : null;
					return data != null;
				};
				Assert.True(WordProcessorControl.TerSetMergeDelim("<>"));
				wp.Select(0, 0);
				wp.InsertTerText("<Name> ", false);
				Assert.True(wp.TerUpdateDynField(true));
				Assert.Equal("Ann Page 1 of 1\nDear Ann, bye\nText hello", wp.Text);
				Assert.True(WordProcessorControl.TerSetMergeDelim(""));

				int field = wp.TerGetInputFieldId("First");
				Assert.True(field > 0);
				wp.Select(0, 0);
				Assert.Equal(field, wp.TerLocateInputField(0, true));
				Assert.True(wp.TerSelectField(false, true));
				Assert.Equal("hello", wp.Selection.Text);

				wp.Select(0, 0);
				// The new dynamic field's result "1" appears at the start. TerFieldToText then
				// turns the fields into plain text, so the form field "First" can no longer be
				// found.
				Assert.True(wp.TerInsertDynamicField(5, "", null, true));
				Assert.StartsWith("1Ann", wp.Text);
				Assert.True(wp.TerFieldToText(true, true));
				Assert.Equal(0, wp.TerGetInputFieldId("First"));
			});
		}

		[Fact]
		public void ListFieldIsAControlWithItsItems()
		{
			using (var wp = new WordProcessorControl())
			{
				// CreateControl gives the control a handle without putting it in a form.
				wp.CreateControl();
				wp.Rtf = @"{\rtf1\ansi\pard A {\field{\*\fldinst FORMDROPDOWN {\*\formfield{\fftype2\ffres1{\*\ffname Drop}{\*\ffl one}{\*\ffl two}}}}{\fldrslt }}\par}";
				int pict = wp.TerGetInputFieldId("Drop");
				string items;
				// \ffres1 is read back as the return value 1, and the items are joined with '|'.
				Assert.Equal(1, wp.TerGetComboboxInfo(pict, out items));
				Assert.Equal("one|two", items);
				// The form field id passes through TerGetControlId and TerXlateControlId and comes
				// back unchanged.
				Assert.Equal(pict, wp.TerXlateControlId(wp.TerGetControlId(pict)));
				Assert.True(wp.TerSetComboboxInfo(pict, "x|y|z", 2, false));
				Assert.Equal(2, wp.TerGetComboboxInfo(pict, out items));
				Assert.Equal("x|y|z", items);
			}
		}

		[Fact]
		public void LinkGivesTheHostItsTextAndTargetAndImageMapsKeepTheirRectangles()
		{
			// The HYPERLINK's \l bookmark is added to the target after '#'. The \sshlink run "go"
			// takes its target from the hidden \v text that follows it.
			WithEditor(@"{\rtf1\ansi\pard See {\field{\*\fldinst HYPERLINK ""http://example.com/a"" \\l ""top""}{\fldrslt the site}} or {\sshlink go}{\v http://x.org}\par}", wp =>
			{
				var links = new System.Collections.Generic.List<string>();
				wp.Hypertext += (object sender, ref tc.StrHyperlink link) =>
				{
					links.Add(link.text + "=" + link.target);
					// Setting used to true tells the control that the host handled the link.
					link.used = true;
				};
				Assert.True(wp.TerSetLinkDblClick(false));
				// In "See the site or go", column 5 falls inside "the site" (columns 4 to 11),
				// column 1 is inside "See", which has no link, and column 17 is the "o" of "go".
				Assert.True(wp.link.ClickLink(0, 5, false));
				Assert.False(wp.link.ClickLink(0, 1, false));
				Assert.True(wp.link.ClickLink(0, 17, false));
				Assert.Equal(new[] { "the site=http://example.com/a#top", "go=http://x.org" }, links);

				int map = wp.TerCreateImageMap("map");
				Assert.True(wp.TerAddImageMapRect(map, "r", "http://a", "_self", 1, 2, 30, 40));
				Assert.True(wp.TerSetMapRectInfo(map, 0, null, "http://b", null));
				string name, link, target;
				int count, left, top, right, bottom;
				Assert.True(wp.TerGetImageMapInfo(wp.TerImageMapNameToId("map"), out name, out count));
				Assert.Equal(1, count);
				Assert.True(wp.TerGetImageMapRectInfo(map, 0, out name, out link, out target, out left, out top, out right, out bottom));
				Assert.Equal("r http://b _self 1 2 30 40", string.Join(" ", name, link, target, left, top, right, bottom));
				// The map holds a single rectangle, so index 1 is out of range and the call
				// returns false.
				Assert.False(wp.TerGetImageMapRectInfo(map, 1, out name, out link, out target, out left, out top, out right, out bottom));
			});
		}

		[Fact]
		public void CommentsAreReadAppliedAndEdited()
		{
			WithEditor(@"{\rtf1\ansi\pard Some {\*\atrfstart 7}noted{\*\atrfend 7} text{\*\atnid JD}{\*\atnauthor John Doe}\chatn{\*\annotation{\*\atnref 7}{\*\atndate 12345}\pard\plain {\chatn }Check this\par second}.\par}", wp =>
			{
				// The comment's text lives in story 1, not in the body.
				Assert.Equal("Some noted text.", wp.Text);
				Assert.Equal("Check this\nsecond", wp.story[1].text);
				Assert.Equal("JD", wp.story[1].AuthorInit);
				// Column 6 is inside "noted", which the atrf range covers, so its font carries
				// StoryIds "1,". Column 12 is inside "text", which is outside the range, so its
				// StoryIds is null.
				Assert.Equal("1,", wp.TerFont[wp.TerGetCurFont(0, 6)].StoryIds);
				Assert.Null(wp.TerFont[wp.TerGetCurFont(0, 12)].StoryIds);

				wp.Select(0, 4);
				// The comment applied to the first four characters becomes story 2. Its initials
				// come from the first letters of the author name's two words.
				int id = wp.TerApplyComment(false, "Ann Lee", null, "Mine", true);
				Assert.Equal(2, id);
				Assert.Equal("AL", wp.story[id].AuthorInit);
				Assert.Equal("2,", wp.TerFont[wp.TerGetCurFont(0, 0)].StoryIds);
				Assert.True(wp.TerEditComment(false, 1, null, null, "Changed", true));
				Assert.Equal("Changed", wp.story[1].text);
				// No comment has id 9, so the edit fails and returns false.
				Assert.False(wp.TerEditComment(false, 9, null, null, "x", false));
			});
		}
	}
}
