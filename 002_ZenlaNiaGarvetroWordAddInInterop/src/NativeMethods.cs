/*
 * Declares Win32 entry points for named pipes, window lookup and access-token queries, and builds
 * SECURITY_ATTRIBUTES from SDDL strings. The two Create methods assemble a descriptor string and
 * convert it to a native descriptor with ConvertStringSecurityDescriptorToSecurityDescriptor. They
 * then wrap that pointer in a SECURITY_ATTRIBUTES value. CreateLowIntegrityAccess depends on
 * GetLogonId, which walks the current token's group list through the TOKEN_GROUPS and
 * SID_AND_ATTRIBUTES layouts to find the logon-session SID.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
	internal static class NativeMethods
	{
		#region Properties

		/// <summary>
		/// GetLogonId needs every bit of this mask to be set in a group's Attributes; a single
		/// matching bit is not enough.
		/// </summary>
		public const uint SE_GROUP_LOGON_ID = 0xC0000000;

		#endregion

		#region Methods

	/// <summary>
	/// Where SetLastError is true, Marshal.GetLastWin32Error returns the failure code after a call
	/// reports failure.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "CreateNamedPipe", SetLastError = true)]
	public static extern SafeFileHandle CreateNamedPipe(string pipeName, uint dwOpenMode, uint dwPipeMode, uint nMaxInstances, uint nOutBufferSize, uint nInBufferSize, uint nDefaultTimeOut, IntPtr lpSecurityAttributes);

	[DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
	public static extern SafeFileHandle CreateFile(string pipeName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplate);

	/// <summary>
	/// Returns int rather than bool, so any nonzero value means success.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "ConnectNamedPipe", SetLastError = true)]
	public static extern int ConnectNamedPipe(SafeFileHandle hNamedPipe, IntPtr lpOverlapped);

	[DllImport("Advapi32.dll", EntryPoint = "ConvertStringSecurityDescriptorToSecurityDescriptor", CharSet = CharSet.Auto, SetLastError = true)]
	public static extern bool ConvertStringSecurityDescriptorToSecurityDescriptor([In] string StringSecurityDescriptor, [In] uint StringSDRevision, out IntPtr SecurityDescriptor, out int SecurityDescriptorSize);

	/// <summary>
	/// SetLastError is not set here, so the error code from a failed call is not kept for
	/// Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "DisconnectNamedPipe")]
	public static extern bool DisconnectNamedPipe(SafeFileHandle hNamedPipe);

	[DllImport("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

	/// <summary>
	/// With bWait true the call blocks until the overlapped operation completes; the
	/// NativeOverlapped passed must be the one used for the original I/O.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetOverlappedResult", SetLastError = true)]
	internal static extern bool GetOverlappedResult(SafeFileHandle hFile, [In] ref NativeOverlapped lpOverlapped, out uint lpNumberOfBytesTransferred, bool bWait);

	[DllImport("advapi32", CharSet = CharSet.Auto, SetLastError = true)]
	private static extern bool ConvertSidToStringSid(IntPtr pSID, out IntPtr ptrSid);

	[DllImport("advapi32.dll", SetLastError = true)]
	private static extern bool GetTokenInformation(IntPtr TokenHandle, TOKEN_INFORMATION_CLASS TokenInformationClass, IntPtr TokenInformation, int TokenInformationLength, out int ReturnLength);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern IntPtr LocalFree(IntPtr p);

	[DllImport("kernel32.dll", EntryPoint = "PeekNamedPipe")]
	private static extern bool PeekNamedPipe(IntPtr hNamedPipe, IntPtr lpBuffer, uint nBufferSize, IntPtr lpBytesRead, IntPtr lpTotalBytesAvail, IntPtr lpBytesLeftThisMessage);

	[DllImport("kernel32.dll", EntryPoint = "WaitNamedPipe", SetLastError = true)]
	public static extern bool WaitNamedPipe(string pipeName, int timeout);

		/// <summary>
		/// Grants access mask 0x12019b to Everyone (WD) and 0x12019f to the current token owner.
		/// The returned struct points at native memory from the conversion call, which LocalFree
		/// releases.
		/// </summary>
		internal static SECURITY_ATTRIBUTES CreateLowIntegrityNamedPipe()
		{
			IntPtr securityDescriptor = IntPtr.Zero;
			int length = 0;
			StringBuilder stringSecurityDescriptor = new StringBuilder();
			// Mandatory labels exist only from major version 6 on, so on version 10.0 the string
			// begins "S:(ML;;NW;;;LW)D:", while on 5.x it begins with "D:".
			if (Environment.OSVersion.Version.Major > 5)
				stringSecurityDescriptor.Append("S:(ML;;NW;;;LW)");

			stringSecurityDescriptor.Append("D:");
			stringSecurityDescriptor.Append("(A;;0x12019b;;;WD)");
			// Owner.Value is the owner SID in string form and becomes the trustee of the second
			// ACE.
			stringSecurityDescriptor.AppendFormat("(A;;0x12019f;;;{0})", WindowsIdentity.GetCurrent().Owner.Value);

			// If conversion fails, securityDescriptor stays IntPtr.Zero and the returned struct
			// carries no descriptor.
			bool result = ConvertStringSecurityDescriptorToSecurityDescriptor(stringSecurityDescriptor.ToString(), 1 /*SDDL_REVISION_1*/, out securityDescriptor, out length);

			return new SECURITY_ATTRIBUTES
			{
				nLength = Marshal.SizeOf(typeof(SECURITY_ATTRIBUTES)),
				bInheritHandle = 1,
				lpSecurityDescriptor = securityDescriptor
			};
		}

		/// <summary>
		/// Always adds the low no-write-up label, then grants file read and write (FRFW) only to
		/// the logon-session SID that GetLogonId returns.
		/// </summary>
		internal static SECURITY_ATTRIBUTES CreateLowIntegrityAccess()
		{
			IntPtr securityDescriptor = IntPtr.Zero;
			int length = 0;
			StringBuilder stringSecurityDescriptor = new StringBuilder();

			stringSecurityDescriptor.Append("S:(ML;;NW;;;LW)");
			stringSecurityDescriptor.Append("D:");
			stringSecurityDescriptor.AppendFormat("(A;;FRFW;;;{0})", GetLogonId());

			bool result = ConvertStringSecurityDescriptorToSecurityDescriptor(stringSecurityDescriptor.ToString(), 1 /*SDDL_REVISION_1*/, out securityDescriptor, out length);

			return new SECURITY_ATTRIBUTES
			{
				nLength = Marshal.SizeOf(typeof(SECURITY_ATTRIBUTES)),
				bInheritHandle = 1,
				lpSecurityDescriptor = securityDescriptor
			};
		}

		/// <summary>
		/// Returns the logon-session SID string of the current user (for example "S-1-5-5-0-…"), or
		/// an empty string when the token query fails or no group carries the logon-ID flags.
		/// </summary>
		public static string GetLogonId()
		{
			int cbSize = 0;
			// This first call passes a null buffer of size 0 only to learn the required byte count
			// in cbSize, so its false result is expected.
			bool result = GetTokenInformation(WindowsIdentity.GetCurrent().Token, TOKEN_INFORMATION_CLASS.TokenGroups, IntPtr.Zero, cbSize, out cbSize);

			IntPtr pGroups = Marshal.AllocHGlobal(cbSize);
			result = GetTokenInformation(WindowsIdentity.GetCurrent().Token, TOKEN_INFORMATION_CLASS.TokenGroups, pGroups, cbSize, out cbSize);

			if (!result)
			{
				Marshal.FreeHGlobal(pGroups);
				return String.Empty;
			}

			String logonId = String.Empty;
			TOKEN_GROUPS tokenGroups = (TOKEN_GROUPS)Marshal.PtrToStructure(pGroups, typeof(TOKEN_GROUPS));
			int sidAndAttSize = Marshal.SizeOf(new SID_AND_ATTRIBUTES());
			for (int i = 0; i < tokenGroups.GroupCount; i++)
			{
				// Entries start after GroupCount, which is padded to pointer alignment, hence the
				// IntPtr.Size offset. On 64-bit, with 16-byte entries, entry 2 sits at byte 8 +
				// 2*16 = 40.
				SID_AND_ATTRIBUTES sidAndAtt = (SID_AND_ATTRIBUTES)Marshal.PtrToStructure(new IntPtr((pGroups.ToInt64()) + (i * sidAndAttSize) + IntPtr.Size), typeof(SID_AND_ATTRIBUTES));
				// Only the first group found with the logon-ID flags is used, because the loop
				// stops at the break.
				if ((sidAndAtt.Attributes & SE_GROUP_LOGON_ID) == SE_GROUP_LOGON_ID)
				{
					IntPtr pLogonId = IntPtr.Zero;
					// The system allocates the SID string, so it has to be copied before LocalFree
					// releases it.
					ConvertSidToStringSid(sidAndAtt.Sid, out pLogonId);
					logonId = Marshal.PtrToStringAuto(pLogonId);
					LocalFree(pLogonId);
					break;
				}
			}
			// The buffer is freed on both the failure path and this path, so the HGlobal
			// allocation is never kept.
			Marshal.FreeHGlobal(pGroups);
			return logonId;
		}

		#endregion

		#region Structs

		/// <summary>
		/// Field order and sequential layout must match the native structure exactly, because
		/// Marshal.SizeOf supplies nLength.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct SECURITY_ATTRIBUTES
		{
			internal int nLength;
			internal IntPtr lpSecurityDescriptor;
			internal int bInheritHandle;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct SID_AND_ATTRIBUTES
		{
			public IntPtr Sid;
			public uint Attributes;
		};

		[StructLayout(LayoutKind.Sequential)]
		public struct TOKEN_GROUPS
		{
			public int GroupCount;
			/// <summary>
			/// Only one entry is declared; GetLogonId reads every later entry by pointer arithmetic
			/// instead of through this array.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public SID_AND_ATTRIBUTES[] Groups;
		}

		#endregion

		public const int TokenGroups = 2;
		/// <summary>
		/// Values must follow the native numbering: TokenUser is 1, so TokenGroups is 2, matching
		/// the constant above. Reordering members would shift every later value.
		/// </summary>
		private enum TOKEN_INFORMATION_CLASS
		{
			TokenUser = 1,
			TokenGroups,
			TokenPrivileges,
			TokenOwner,
			TokenPrimaryGroup,
			TokenDefaultDacl,
			TokenSource,
			TokenType,
			TokenImpersonationLevel,
			TokenStatistics,
			TokenRestrictedSids,
			TokenSessionId,
			TokenGroupsAndPrivileges,
			TokenSessionReference,
			TokenSandBoxInert,
			TokenAuditPolicy,
			TokenOrigin,
		};
	}
}
