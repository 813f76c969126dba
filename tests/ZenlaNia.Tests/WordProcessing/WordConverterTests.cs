using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

using Xunit;

using ZenlaNia.WordProcessing.WinWord;

namespace ZenlaNia.Tests.WordProcessing
{
	public class WordConverterTests
	{
		/// <summary>Word's Documents collection as the converter calls it: Open with its ten arguments.</summary>
		public class RecordingDocuments
		{
			public int Calls;
			public int OpenThreadId;
			public Exception Failure;

			public object Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles, object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument, object WritePasswordTemplate, object Format)
			{
				Calls++;
				OpenThreadId = Thread.CurrentThread.ManagedThreadId;
				if(Failure != null)
					throw Failure;
				return "opened " + FileName;
			}
		}

		private static (object Result, Exception Error, int WorkerThreadId) OpenInWorker(RecordingDocuments documents)
		{
			object result = null;
			Exception error = null;
			var workerThreadId = 0;
			using(var done = new ManualResetEventSlim())
			using(var worker = new BackgroundWorker { WorkerReportsProgress = true })
			{
				worker.DoWork += (sender, e) =>
				{
					workerThreadId = Thread.CurrentThread.ManagedThreadId;
					try
					{
						result = WordConverter.OpenDocument(documents, worker, "letter.rtf");
						// The handler is gone: a later progress report opens nothing.
						worker.ReportProgress(50);
						Thread.Sleep(200);
					}
					catch(Exception exception)
					{
						error = exception;
					}
				};
				worker.RunWorkerCompleted += (sender, e) => done.Set();
				worker.RunWorkerAsync();
				// The first call builds the dynamic call's binder and writes the first trace: on a busy machine that took up to 18 s.
				Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
			}
			return (result, error, workerThreadId);
		}

		[Fact]
		public void OpenDocumentRunsTheCallWhereProgressIsReported()
		{
			var documents = new RecordingDocuments();

			var (result, error, workerThreadId) = OpenInWorker(documents);

			Assert.Null(error);
			Assert.Equal("opened letter.rtf", result);
			Assert.Equal(1, documents.Calls);
			Assert.NotEqual(workerThreadId, documents.OpenThreadId);
		}

		[Fact]
		public void OpenDocumentRethrowsAFailureOnTheWaitingThread()
		{
			var failure = new InvalidOperationException("Word is busy");
			var documents = new RecordingDocuments { Failure = failure };

			var (_, error, _) = OpenInWorker(documents);

			Assert.NotNull(error);
			Assert.Same(failure, error.InnerException);
			Assert.Equal("Word is busy", error.Message);
			Assert.Equal(1, documents.Calls);
		}

		// Waits for the Word stand-in to take Documents.Open with its ten arguments, SaveAs with its eleven and Quit, and to read and write RTF.
		[Fact]
		public void ToDocAndToRtfConvertThroughWord()
		{
			var folder = Path.Combine(Path.GetTempPath(), "ZenlaNiaWordConverterTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				var source = Path.Combine(folder, "source.rtf");
				var sourceRtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Quarterly \b report\b0\par Costs \{net\}\par}";
				File.WriteAllText(source, sourceRtf);
				var doc = Path.Combine(folder, "target.doc");
				var rtf = Path.Combine(folder, "back.rtf");

				WordConverter.ToDoc(new FileInfo(source), doc, false, false, null);
				WordConverter.ToRtf(doc, rtf, null);

				// Word took the RTF's text, not its markup, and wrote it back as RTF.
				var word = new Microsoft.Office.Interop.Word.Application();
				Assert.Equal("Quarterly report\rCosts {net}", word.Documents.Open(doc).Content.Text.TrimEnd('\r'));
				Assert.StartsWith(@"{\rtf", File.ReadAllText(rtf));
				Assert.Equal("Quarterly report\r\nCosts {net}", System.RtfUtility.RtfToPlainText(File.ReadAllText(rtf)));
				Assert.Equal(sourceRtf, File.ReadAllText(source));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void WithoutAReportingWorkerTheCallRunsDirectly()
		{
			var documents = new RecordingDocuments();

			var result = WordConverter.OpenDocument(documents, null, "x.rtf");

			Assert.Equal("opened x.rtf", result);
			Assert.Equal(Thread.CurrentThread.ManagedThreadId, documents.OpenThreadId);
		}
	}
}
