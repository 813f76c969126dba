/*
 * Tests assorted helpers: an XmlWriter wrapper that drops characters XML cannot hold, plus an enum
 * reader; FileInfo checks that probe read and write access; sequence and string extensions; and
 * Telemetry calls whose output is caught from Trace. Each test creates and removes its own
 * temporary folder or trace listener, so nothing is left behind between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Tests
{
	public class HelperTests
	{
		[Fact]
		public void XmlWriterSafeDropsCharactersXmlCannotHoldAndReadEnumParsesThemBack()
		{
			var text = new StringBuilder();
			using (var writer = new XmlWriterSafe(XmlWriter.Create(text)))
			{
				writer.WriteStartElement("s");
				writer.WriteElementString("Name", "a\u0001b\uD83D\uDE00c\uD800");
				writer.WriteElementString("State", "monday");
				writer.WriteElementString("Other", "Sideways");
				writer.WriteEndElement();
			}

			using (var reader = XmlReader.Create(new StringReader(text.ToString())))
			{
				reader.ReadToFollowing("Name");
				Assert.Equal("ab\uD83D\uDE00c", reader.ReadElementContentAsString());
				// "monday" parses regardless of letter case. "Sideways" names no day, and the test
				// expects Sunday, the zero value of DayOfWeek.
				Assert.Equal(DayOfWeek.Monday, XmlReaderUtility.ReadEnum<DayOfWeek>(reader));
				Assert.Equal(DayOfWeek.Sunday, XmlReaderUtility.ReadEnum<DayOfWeek>(reader));
			}
		}

		[Fact]
		public void FileChecksFailOnMissingFilesAndLeaveNoFileBehind()
		{
			var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			try
			{
				var target = new FileInfo(Path.Combine(folder, "new.doc"));
				// TryWrite on a file that does not exist must not leave one created.
				target.TryWrite();
				Assert.False(File.Exists(target.FullName));
				Assert.Throws<FileNotFoundException>(() => target.TryRead());
				Assert.Throws<DirectoryNotFoundException>(() => new FileInfo(Path.Combine(folder, "no", "x.doc")).TryWrite());

				File.WriteAllText(target.FullName, "text");
				target.TryRead();
				// TryWrite on an existing file must leave its content unchanged.
				target.TryWrite();
				Assert.Equal("text", File.ReadAllText(target.FullName));

				Assert.Single(Path2.GetFilesSafe(new DirectoryInfo(folder), "*.doc"));
				// A missing directory gives an empty result instead of an exception.
				Assert.Empty(Path2.GetFilesSafe(new DirectoryInfo(Path.Combine(folder, "no")), "*.doc"));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SequenceHelpers()
		{
			var files = new[] { "a.dic", "B.dic", "A.DIC", "b.dic" };
			// Distinct with a key selector and a comparer keeps the first entry for each key:
			// a.dic and B.dic stay, while A.DIC and b.dic are dropped as duplicates.
			Assert.Equal(new[] { "a.dic", "B.dic" }, files.Distinct(f => f, StringComparer.OrdinalIgnoreCase));
			Assert.Equal("1|2|3", new[] { 1, 2, 3 }.Select(i => i).ToString("|"));
			Assert.True("<span style=\"Font-Family:x\">".Contains("font-family:", StringComparison.OrdinalIgnoreCase));
			Assert.False("<span>".Contains("font-family:", StringComparison.OrdinalIgnoreCase));
		}

		[Fact]
		public void TelemetryWritesWhatItIsGivenToTheLocalTrace()
		{
			var listener = new StringListener();
			// The listener is global to Trace, so it is removed in finally even if a call throws.
			Trace.Listeners.Add(listener);
			try
			{
				Telemetry.TrackException(new InvalidOperationException("boom"), SeverityLevel.Warning, ExceptionFlow.Cancel, ("Count", 3), ("Skipped", null));
				Telemetry.TrackTrace("Open", "Register", 0, SeverityLevel.Verbose);
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}

			var lines = listener.Text.ToString();
			// The expected text shows that Skipped, whose value is null, is left out, while
			// Count=3 is kept.
			Assert.Contains("Warning Exception: boom [Cancel, Handled] {Count=3}", lines);
			Assert.Contains("InvalidOperationException", lines);
			Assert.Contains("Verbose Trace: Open {Register=0}", lines);
		}

		/// <summary>
		/// Collects everything written to Trace into one buffer for the assertions.
		/// </summary>
		class StringListener : TraceListener
		{
			public StringBuilder Text { get; } = new StringBuilder();
			public override void Write(string message) => Text.Append(message);
			public override void WriteLine(string message) => Text.AppendLine(message);
		}
	}
}
