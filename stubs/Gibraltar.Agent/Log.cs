// Stands in for Gibraltar.Agent (logging library, not served): Log writes each message to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Gibraltar.Agent
{
	public static class Log
	{
		public static void Verbose(string category, string caption, string description, params object[] args) => Write("Verbose", null, category, caption, description, args);

		public static void Information(string category, string caption, string description, params object[] args) => Write("Information", null, category, caption, description, args);

		public static void Warning(Exception exception, string category, string caption, string description = null, params object[] args) => Write("Warning", exception, category, caption, description, args);

		public static void Error(Exception exception, string category, string caption, string description = null, params object[] args) => Write("Error", exception, category, caption, description, args);

		private static void Write(string severity, Exception exception, string category, string caption, string description, object[] args)
		{
			var text = description;
			if(text != null && args != null && args.Length != 0)
				text = string.Format(CultureInfo.InvariantCulture, text, args);
			// Severity, category, caption and exception are flattened into one text line, where
			// the real agent keeps them as separate fields of each logged message.
			var message = $"{severity} [{category}] {caption}" + (string.IsNullOrEmpty(text) ? string.Empty : ": " + text) + (exception == null ? string.Empty : Environment.NewLine + exception);
			Trace.WriteLine(message, "Gibraltar");
		}
	}
}
