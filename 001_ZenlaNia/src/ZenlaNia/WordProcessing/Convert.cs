/*
 * Converts a document file on disk to PDF or XPS by loading it with Aspose.Words and saving it in
 * the target format. Each format has its own lock, so conversions to the same format run one at a
 * time, but a PDF and an XPS conversion can overlap. Any failure is sent to telemetry and
 * rethrown. On an ordinary failure, a partially written target file is deleted first; an aborted
 * thread leaves the target untouched.
 */
using System;
using System.IO;
using System.Threading;

using Aspose.Words;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.WordProcessing;

public static class Convert
{
	#region Fields

	/// <summary>
	/// There is one lock object per output format, so FileToPdf and FileToXps never wait on each
	/// other.
	/// </summary>
	static object _fileToPdfLocker = new();
	static object _fileToXpsLocker = new();

	#endregion

	#region Methods

	public static void FileToPdf(string sourceFilePath, string targetFilePath)
	{
		lock(_fileToPdfLocker)
		{
			try
			{
				var document = new Document(sourceFilePath);
				document.Save(targetFilePath, SaveFormat.Pdf);
				GC.Collect();
			}
			catch(ThreadAbortException exception)
			{
				Telemetry.TrackException(exception, SeverityLevel.Error, ExceptionFlow.Unexpected, ("Description", "Document could not be converted to PDF in the target path because the thread was aborted"), ("SourceFilePath", sourceFilePath), ("TargetFilePath", targetFilePath));
				throw;
			}
			catch(Exception exception)
			{
				Telemetry.TrackException(exception);

				try
				{
					// Removes anything Save may have partly written, so no truncated file is left
					// at the target path.
					if(File.Exists(targetFilePath))
						File.Delete(targetFilePath);
				}
				catch(IOException exception2)
				{
					// A failed delete is only logged, so the conversion exception is still the one
					// rethrown below.
					Telemetry.TrackException(exception2, SeverityLevel.Error, ExceptionFlow.Unexpected, ("Description", $"Cannot delete {nameof(targetFilePath)}"), (nameof(targetFilePath), targetFilePath));
				}
				throw;
			}
		}
	}

	public static void FileToXps(string sourceFilePath, string targetFilePath)
	{
		lock(_fileToXpsLocker)
		{
			try
			{
				var document = new Document(sourceFilePath);
				document.Save(targetFilePath, SaveFormat.Xps);
				GC.Collect();
			}
			catch(ThreadAbortException exception)
			{
				Telemetry.TrackException(exception, SeverityLevel.Error, ExceptionFlow.Unexpected, ("Description", "Document could not be converted to XPS in the target path because the thread was aborted"), ("SourceFilePath", sourceFilePath), ("TargetFilePath", targetFilePath));
				throw;
			}
			catch(Exception exception)
			{
				Telemetry.TrackException(exception);

				try
				{
					if(File.Exists(targetFilePath))
						File.Delete(targetFilePath);
				}
				catch(IOException exception2)
				{
					Telemetry.TrackException(exception2, SeverityLevel.Error, ExceptionFlow.Unexpected, ("Description", $"Cannot delete {nameof(targetFilePath)}"), (nameof(targetFilePath), targetFilePath));
				}
				throw;
			}
		}
	}

	#endregion
}
