using System;
using System.Runtime.InteropServices;

namespace ZenlaNia.WordProcessing.WinWord
{
	/// <summary>
	/// Message filter that retries COM calls Word rejects as busy, instead of failing them at once. Register
	/// returns the result of CoRegisterMessageFilter; where there is no COM (not Windows) there is nothing to
	/// filter and it returns S_OK.
	/// </summary>
	public class WinWordMessageFilter : IOleMessageFilter
	{
		#region Static fields

		private static IOleMessageFilter oldFilter;
		private static IOleMessageFilter newFilter;

		#endregion

		#region Static methods

		[DllImport("Ole32.dll", EntryPoint = "CoRegisterMessageFilter")]
		private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

		private static bool HasCom => System.Environment.OSVersion.Platform == PlatformID.Win32NT;

		public static int Register()
		{
			if(!HasCom)
				return 0;

			newFilter = new WinWordMessageFilter();
			// The previous filter is kept so that Revoke can put it back.
			return CoRegisterMessageFilter(newFilter, out oldFilter);
		}

		public static int Revoke()
		{
			if(!HasCom)
				return 0;

			return CoRegisterMessageFilter(oldFilter, out newFilter);
		}

		#endregion

		#region IOleMessageFilter Methods

		int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
		{
			// SERVERCALL_ISHANDLED
			return 0;
		}

		int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
		{
			// SERVERCALL_RETRYLATER: retry immediately
			if(dwRejectType == 2)
				return 99;
			// cancel the call
			return -1;
		}

		int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
		{
			// PENDINGMSG_WAITDEFPROCESS
			return 2;
		}

		#endregion
	}
}
