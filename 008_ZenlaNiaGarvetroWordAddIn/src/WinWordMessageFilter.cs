/*
 * Installs a COM message filter on the calling thread so calls into Word that are rejected as busy
 * are retried rather than failing at once. Register keeps the displaced filter in a static field
 * and Revoke reinstates it, so the two are paired on one thread, Register first.
 */
using System;
using System.Runtime.InteropServices;
using WinWord = Microsoft.Office.Interop.Word;

namespace ZenlaNia.Garvetro.WordAddIn
{
	public class WinWordMessageFilter : IOleMessageFilter
	{
		#region Static methods

		[DllImport("Ole32.dll", EntryPoint = "CoRegisterMessageFilter")]
		private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);
		
		public static void Register()
		{
			newFilter = new WinWordMessageFilter();
			CoRegisterMessageFilter(newFilter, out oldFilter);
		}
		public static void Revoke()
		{
			CoRegisterMessageFilter(oldFilter, out newFilter);
		}
		#endregion
		#region IOLEMessageFilter Methods
		int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
		{
			// SERVERCALL_ISHANDLED
			return 0;
		}
		/// <summary>
		/// Any other rejection kind returns -1, so the pending call fails in the caller.
		/// </summary>
		int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
		{
			// SERVERCALL_RETRYLATER: retry immediately
			if (dwRejectType == 2)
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

		#region Static fields
		private static IOleMessageFilter oldFilter;
		private static IOleMessageFilter newFilter; 
		#endregion

	}
}
