/*
 * Declares small interop types for the named-pipe code: a handle and stream pair for a connection
 * waiting to be read, the two sides that can own a pipe, and a native security-attributes layout.
 */
using System;

namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
	internal struct PipeHandle
	{
		internal Microsoft.Win32.SafeHandles.SafeFileHandle FileHandle;
		internal System.IO.FileStream FileStream;
	}

	public enum PipeOwner
	{
		Garvetro,
		WordAddIn
	}

	internal struct SECURITY_ATTRIBUTES
	{
		internal int nLength;
		/// LPVOID->void*
		internal System.IntPtr lpSecurityDescriptor;
		internal int bInheritHandle;
	}
}
