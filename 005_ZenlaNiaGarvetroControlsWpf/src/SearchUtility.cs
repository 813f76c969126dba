using System;
using System.Threading;
using System.Threading.Tasks;
using pdftron.Common;
using pdftron.PDF;
using ZenlaNia.ApplicationInsights;
using ZenlaNia.Pdf;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    /// <summary>
    /// <see cref="SearchUtility"/> abstracts the tdfTron SDK to allow customers to programmatically search a PDF document.
    /// </summary>
    public static class SearchUtility
    {
        #region Methods

        /// <summary>
        /// Asynchronously performs a search within the specified PDF document using the provided search parameters.
        /// Search results are reported progressively via the <paramref name="searchProgress"/> handler, allowing
        /// real-time updates as each match is found. This method supports cancellation through the provided
        /// <paramref name="cancellationToken"/>.
        /// </summary>
        /// <param name="document">
        /// The PDF document to search within. If <c>null</c>, the method returns immediately with no further action.
        /// </param>
        /// <param name="searchParameters">
        /// An object defining search criteria, including the keyword and search mode (e.g., exact, wildcard, or regex).
        /// </param>
        /// <param name="searchProgress">
        /// A progress reporter that receives <see cref="SearchStatus"/> updates during the search.
        /// Results include the current page number and an optional <see cref="SearchResult"/> when a match is found.
        /// </param>
        /// <param name="cancellationToken">
        /// A token to monitor for cancellation requests. If cancellation is requested during the search, the method
        /// terminates gracefully, releasing any locks on the document.
        /// </param>
        /// <returns>
        /// A task representing the asynchronous search operation. The task completes when the search is finished
        /// or cancelled.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Prior to implementing this utility, a custom search implementation was used based on direct text extraction
        /// from the PDF document (see <c>PdfDocument.IUserSpace.TextExtractor</c>). While effective for some fonts,
        /// this approach failed for unsigned fonts which do not provide unicode mapping. As a result, search functionality
        /// was unreliable or non-functional for certain documents.
        /// </para>
        /// <para>
        /// This method now uses the tdfTron SDK (<see cref="TextSearch"/>) to perform keyword search. It is called directly
        /// from the GUI thread but executes asynchronously using <see cref="Task.Run(Action, CancellationToken)"/>, ensuring
        /// the UI remains responsive. All search activity is reported in real time to the caller via the
        /// <see cref="IProgress{T}"/> mechanism.
        /// </para>
        /// </remarks>
        public static Task SearchAsync(Document document, SearchParameters searchParameters, IProgress<SearchStatus> searchProgress, CancellationToken cancellationToken)
        {
            // Captured by the closure so the finally block unlocks only a lock that TryLock
            // actually obtained.
            var locked = false;

            System.Action action = () =>
                            {
                                try
                                {
                                    // With a null document the task completes without reporting
                                    // anything.
                                    if (document == null)
                                        return;

                                    using (var textSearch = new TextSearch())
                                    {
                                        var mode = searchParameters.SearchMode;
                                        var pattern = searchParameters.Keyword;

                                        // The search runs whether or not the lock was obtained;
                                        // this flag records which, so only an acquired lock is
                                        // released.
                                        locked = document.TryLock();

                                        // Searches pages 1 through the last page, with the mode
                                        // passed as its integer flags. If Begin fails, nothing is
                                        // reported, and the finally block still runs.
                                        if (!textSearch.Begin(document, pattern, (int)mode, 1, document.GetPageCount()))
                                            return;

                                        var pageNumber = 0;
                                        string resultText = string.Empty;
                                        string ambientText = string.Empty;
                                        // Only Done sets stop. Cancellation is checked once per
                                        // Run call, so a Run already in progress finishes first.
                                        // Returning from inside the try still runs the unlock in
                                        // finally.
                                        var stop = false;

                                        // Loop until there are no more results
                                        while (!stop)
                                        {
                                            // Check for cancellation
                                            if (cancellationToken.IsCancellationRequested)
                                                return;

                                            // A new Highlights object on each pass, because a
                                            // match hands it to the SearchResult, which owns and
                                            // disposes it.
                                            var anchor = new Highlights();

                                            // Run the search
                                            var resultCode = textSearch.Run(ref pageNumber, ref resultText, ref ambientText, anchor);

                                            // Retrieve the current page being searched
                                            var currentPage = textSearch.GetCurrentPage();

                                            // The default status carries the current page with no
                                            // result, for progress-only reports.
                                            var status = new SearchStatus(currentPage, null);
                                            switch (resultCode)
                                            {
                                                // Done ends the loop without a final report.
                                                case TextSearch.ResultCode.Done:
                                                    stop = true;
                                                    break;
                                                // pageNumber, resultText and ambientText hold the
                                                // values Run wrote for this match.
                                                case TextSearch.ResultCode.FoundMatch:
                                                    var searchResult = new SearchResult(pageNumber, resultText, ambientText, anchor);
                                                    status = new SearchStatus(currentPage, searchResult);
                                                    // Pass the match and the updated search progress back to the caller
                                                    searchProgress.Report(status);
                                                    break;
                                                // Other result codes, such as a finished page,
                                                // report progress without a match.
                                                default:
                                                    searchProgress.Report(status);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                catch (PDFNetException ex)
                                {
                                    // PDFNet errors are logged as warnings and swallowed, so the
                                    // task still completes normally. Other exception types fault
                                    // the task.
                                    ex.TrackException(SeverityLevel.Warning);
                                }
                                finally
                                {
                                    // An unlock failure is logged and swallowed so it does not
                                    // escape from the finally block.
                                    try
                                    {
                                        // Unlock the document if it was locked
                                        if (locked)
                                            document.Unlock();
                                    }
                                    catch (PDFNetException ex)
                                    {
                                        ex.TrackException(SeverityLevel.Error);
                                    }
                                }
                            };
            // The token given to Task.Run only stops the action if it is cancelled before the
            // action starts. After that, only the loop check ends the search, and the task then
            // completes normally rather than as cancelled. Reports are raised on a thread-pool
            // thread; a Progress<T> created on the UI thread posts them back to it.
            return Task.Run(action, cancellationToken);
        }

        #endregion
    }
}
