/*
 * Adds a reference to a footnote placeholder, checks the entry's links and resolved prefix and
 * suffix, then checks that suspended property events collapse into one notice on resume.
 */
using System.Collections.Generic;
using Xunit;
using ZenlaNia.Garvetro.Citations;

namespace ZenlaNia.Garvetro.Tests
{
	public class PlaceholderEntryTests
	{
		[Fact]
		public void EntriesAreAddedOncePerReferenceAndReportTheirChangesWhenEventsResume()
		{
			var project = new Project();
			var reference = new Reference(project) { Title = "T" };
			var placeholder = new WordPlaceholder(null) { StoryRangeType = StoryRangeType.Footnote };
			var parameters = new PlaceholderParameters { Prefix = "see ", UseStandardSuffix = true, NoPar = true };

			var added = placeholder.Entries.AddRange(new List<Reference> { reference }, parameters);
			Assert.Single(added);
			// A second AddRange with the same reference adds nothing and returns an empty list.
			Assert.Empty(placeholder.Entries.AddRange(new List<Reference> { reference }, parameters));
			var entry = placeholder.Entries[0];
			Assert.Same(placeholder, entry.WordPlaceholder);
			Assert.Equal(reference.Id, entry.ReferenceId);
			Assert.True(entry.NoPar);

			var style = new CitationStyle(System.Guid.NewGuid(), "S");
			style.FootnoteRuleSet.StandardSuffix = ", fn.";
			Assert.Equal("see ", entry.GetPrefixResolved(style));
			// UseStandardSuffix takes the suffix from the footnote rule set, because the
			// placeholder is in a footnote.
			Assert.Equal(", fn.", entry.GetSuffixResolved(style));

			var changes = new List<PlaceholderEntryPropertyType>();
			entry.PropertyChanged += (sender, e) => changes.Add(e.Property);
			entry.SuspendEvents();
			entry.YearOnly = true;
			entry.YearOnly = false;
			entry.YearOnly = true;
			Assert.Empty(changes);
			entry.ResumeEvents(updateReferenceString: false);
			// Three sets ending in true give one YearOnly notice, not three.
			Assert.Equal(new List<PlaceholderEntryPropertyType> { PlaceholderEntryPropertyType.YearOnly }, changes);
		}
	}
}
