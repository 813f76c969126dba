using System;
using System.Runtime.InteropServices;

using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.WordProcessing.WinWord
{
	/// <summary>
	/// Finds, starts and quits Word through COM. Where there is no COM (not Windows), Start creates the in-process
	/// Word of Microsoft.Office.Interop.Word and no instance counts as running.
	/// </summary>
	internal static class WordApplication
	{
		#region Fields

		private const string ProgId = "Word.Application";

		#endregion

		#region Properties

		private static bool HasCom => System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		#endregion

		#region Methods

		/// <summary>
		/// The Word instance that is running, or null if there is none.
		/// </summary>
		public static dynamic GetRunningApplication()
		{
			if(!HasCom)
				return null;

			try
			{
				return Marshal.GetActiveObject(ProgId);
			}
			catch(COMException)
			{
				return null;
			}
		}

		public static dynamic Start(bool visible)
		{
			dynamic application;

			if(HasCom)
				application = Activator.CreateInstance(Type.GetTypeFromProgID(ProgId, true));
			else
				application = new Microsoft.Office.Interop.Word.Application();

			application.Visible = visible;
			return application;
		}

		/// <summary>
		/// Quits Word, saving or discarding changes, and releases it; a failure is logged, not thrown, because
		/// callers quit while handling another error.
		/// </summary>
		public static void Quit(dynamic application, bool saveChanges)
		{
			if(application == null)
				return;

			try
			{
				application.Quit(saveChanges);
			}
			catch(Exception exception)
			{
				Telemetry.TrackException(exception, SeverityLevel.Warning, ExceptionFlow.Eat);
			}
			finally
			{
				object instance = application;
				if(Marshal.IsComObject(instance))
					Marshal.ReleaseComObject(instance);
			}
		}

		#endregion
	}
}
