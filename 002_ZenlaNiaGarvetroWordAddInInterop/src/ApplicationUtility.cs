/*
 * Extension methods on the Word Application that switch background tasks and the add-in's VBA
 * event hooks on or off through VBABridge macros, and report the running Word major version.
 * Static state decides whether work is done: one flag remembers the last requested suspend state,
 * while VBABridge.IsInitialized and IsNotificationSuspended gate registration and unregistration.
 * Version answers are read from Application.Version once and cached for the rest of the process.
 */
using System;
using Microsoft.Office.Interop.Word;
using ZenlaNia.ApplicationInsights;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	public static class ApplicationUtility
	{
		/// <summary>
		/// Last value passed as start, shared by every Application instance because it is static.
		/// </summary>
		private static bool _applicationBackgroundTasksSuspended;
		#region Methods

		/// <summary>
		/// Suspend all Application background tasks (Autoformatting, CheckingErrors etc) for clean Reading/Writing of the Document
		/// Prevent False Warnings etc
		/// </summary>
		/// <param name="application">The current Word.Application instance.</param>
		/// <param name="start">Indicate if the tasks should be disabled or enabled.</param>
		public static void SuspendApplicationBackgroundTasks(this Application application, bool start)
		{
			if (start == _applicationBackgroundTasksSuspended)
				return;
			// The flag is stored before the macro runs, so a later call with the same value
			// returns early even if this macro throws.
			_applicationBackgroundTasksSuspended = start;

			try
			{
				VBABridge.RunMacro(application, WordMacro.SuspendApplicationBackgroundTasks, start);
			}
			catch (Exception ex)
			{
				// Macro failures are logged as warnings and not rethrown to the caller.
				ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, SeverityLevel.Warning, ExceptionFlow.Eat);
			}
		}

		public static void RegisterVBAEvents(this Application application)
		{
			// Registration is skipped only when it already succeeded and notifications are not
			// suspended; after UnRegisterVBAEvents suspends them, this call runs again.
			if (VBABridge.IsNotificationSuspended == false && VBABridge.IsInitialized)
				return;

			var screenUpdating = application.ScreenUpdating;

			try
			{
				VBABridge.ResumeEvents();
				VBABridge.RunMacro(application, WordMacro.RegisterGarvetroEvents);
				VBABridge.IsInitialized = true;
			}
			catch (Exception ex)
			{
				ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
				// A failed registration leaves IsInitialized false so the next call retries.
				VBABridge.IsInitialized = false;
			}
			finally
			{
				// The ScreenUpdating value read before the macro is written back, even when the
				// macro throws.
				application.ScreenUpdating = screenUpdating;
			}
		}

		public static void UnRegisterVBAEvents(this Application application)
		{
			// Nothing to undo when events are already suspended or registration never succeeded;
			// IsInitialized stays true afterwards.
			if (VBABridge.IsNotificationSuspended == true || VBABridge.IsInitialized == false)
				return;

			var screenUpdating = application.ScreenUpdating;

			try
			{
				VBABridge.SuspendEvents();
				VBABridge.RunMacro(application, WordMacro.UnRegisterGarvetroEvents);
			}
			catch (Exception ex)
			{
				ZenlaNia.ApplicationInsights.Telemetry.TrackException(ex, SeverityLevel.Error, ExceptionFlow.Eat);
			}
			finally
			{
				application.ScreenUpdating = screenUpdating;
			}
		}

		#endregion

		#region WordVersion

		private static bool? _isWord2003 { get; set; }
		private static bool? _isWord2007OrHigher { get; set; }
		private static bool? _isWord2010OrHigher { get; set; }
		private static bool? _isWord2013OrHigher { get; set; }
		private static int? VersionInt { get; set; }

		/// Indicates if Microsoft Word 2003 is in use.
		public static bool IsWord2003(this Application application)
		{
			// Cached on first call from whichever Application is passed; Version needs a string
			// such as "11.0" with at least major and minor parts, or its constructor throws.
			if (_isWord2003 == null) _isWord2003 = new Version(application.Version).Major == 11;
			return (bool)_isWord2003;
		}

		/// Indicates if Microsoft Word 2007 or later is in use.
		public static bool IsWord2007OrHigher(this Application application)
		{
			if (_isWord2007OrHigher == null) _isWord2007OrHigher = new Version(application.Version).Major > 11;
			return (bool)_isWord2007OrHigher;
		}

		/// Indicates if Microsoft Word 2010 or later is in use.
		public static bool IsWord2010OrHigher(this Application application)
		{
			// For example "14.0" gives Major 14, above 12, so true; "12.0" gives false.
			if (_isWord2010OrHigher == null) _isWord2010OrHigher = new Version(application.Version).Major > 12;
			return (bool)_isWord2010OrHigher;
		}

		/// Indicates if Microsoft Word 2013 or later is in use.
		public static bool IsWord2013OrHigher(this Application application)
		{
			if (_isWord2013OrHigher == null) _isWord2013OrHigher = new Version(application.Version).Major > 14;
			return (bool)_isWord2013OrHigher;
		}

		public static int GetVersion(this Application application)
		{
			if (VersionInt == null) VersionInt = new Version(application.Version).Major;
			return (int)VersionInt;
		}
		#endregion
	}
}
