/*
 * Drives SearchUtility.SearchAsync over small generated PDFs and records every progress report it
 * makes. A report carries either a match with its page, text and surrounding line, or bare page
 * progress with a null result. The tests also check that the document's lock is free once the task
 * ends, whether the search finished, was cancelled or never began.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using pdftron.PDF;
using Xunit;

namespace ZenlaNia.Garvetro.Controls.Wpf.Tests
{
	public class SearchUtilityTests
	{
		/// <summary>
		/// Reports synchronously on the searching thread, so the test sees every report once the task ends.
		/// </summary>
		private class Recorder : IProgress<SearchStatus>
		{
			/// <summary>
			/// Kept in arrival order, because the assertions compare sequences of pages and texts.
			/// </summary>
			public readonly List<SearchStatus> Reports = new List<SearchStatus>();
			/// <summary>
			/// Optional hook that runs after each report is stored, used to cancel from inside the
			/// search.
			/// </summary>
			public Action<SearchStatus> OnReport;

			public void Report(SearchStatus value)
			{
				Reports.Add(value);
				OnReport?.Invoke(value);
			}
		}

		private static SearchParameters Keyword(string keyword) => new SearchParameters(default(TextSearch.SearchMode), keyword);

		private static void AssertUnlocked(ZenlaNia.Pdf.Document document)
		{
			// A successful TryLock shows the search gave its lock back, and the lock taken here is
			// released again at once.
			Assert.True(document.TryLock(), "the search left the document locked");
			document.Unlock();
		}

		[Fact]
		public async Task SearchAsync_ReportsEachMatchWithItsPageAndLine()
		{
			using var document = TestPdf.Create(new[] { "The first page names alpha once." }, new[] { "Nothing here.", "alpha and Alpha again" });
			var recorder = new Recorder();

			await SearchUtility.SearchAsync(document, Keyword("alpha"), recorder, CancellationToken.None);

			var matches = recorder.Reports.Where(report => report.SearchResult != null).Select(report => report.SearchResult).ToList();
			// Page 2 yields two matches and "Alpha" is among the results, so the default mode
			// matches regardless of case.
			Assert.Equal(new[] { 1, 2, 2 }, matches.Select(match => match.Page));
			Assert.Equal(new[] { "alpha", "alpha", "Alpha" }, matches.Select(match => match.ResultText));
			Assert.Equal("The first page names alpha once.", matches[0].AmbientText);
			Assert.Equal("alpha and Alpha again", matches[2].AmbientText);
			// The end of page 1 is reported as progress without a result.
			Assert.Contains(recorder.Reports, report => report.SearchResult == null && report.ActualPage == 2);
			AssertUnlocked(document);
			matches.ForEach(match => match.Dispose());
		}

		[Fact]
		public async Task SearchAsync_CancelledAfterTheFirstMatch_StopsAndReleasesTheDocument()
		{
			using var document = TestPdf.Create(new[] { "beta beta beta" }, new[] { "beta" });
			using var cancellation = new CancellationTokenSource();
			var recorder = new Recorder { OnReport = report => cancellation.Cancel() };

			var search = SearchUtility.SearchAsync(document, Keyword("beta"), recorder, cancellation.Token);
			await search;

			// Cancellation ends the search quietly: the task completes normally rather than as
			// cancelled, and the single report shows nothing followed the first match.
			Assert.Equal(TaskStatus.RanToCompletion, search.Status);
			Assert.Single(recorder.Reports);
			AssertUnlocked(document);
		}

		[Fact]
		public async Task SearchAsync_WhenTheSearchCannotBegin_ReportsNothingAndReleasesTheDocument()
		{
			using var document = TestPdf.Create(new[] { "gamma" });
			var recorder = new Recorder();

			await SearchUtility.SearchAsync(document, Keyword(string.Empty), recorder, CancellationToken.None);

			Assert.Empty(recorder.Reports);
			AssertUnlocked(document);
		}

		[Fact]
		public async Task SearchAsync_WithoutDocument_CompletesWithoutReports()
		{
			var recorder = new Recorder();

			await SearchUtility.SearchAsync(null, Keyword("delta"), recorder, CancellationToken.None);

			Assert.Empty(recorder.Reports);
		}
	}
}
