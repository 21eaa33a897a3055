/*
 * Grants the user the process runs as full control of a folder and its contents, and opens the
 * registry hive of the user logged on to this session. SetFolderAccess edits the folder's access
 * list in memory and writes it back once. TryOpenSessionUserRegistryKey chains three steps.
 * GetUserNameBySessionId gets the session's domain and user name from the terminal services API.
 * GetSidByDomainUserName turns that name into a string SID with LookupAccountName and
 * ConvertSidToStringSid. The SID is then looked for among the HKEY_USERS subkeys before the key is
 * opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.AccessControl;
using System.Text;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Installer.Core
{
	internal static class Security
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetFolderAccess(string folderPath)
		{
			FileSystemRights rights = FileSystemRights.FullControl;
			// This is the account the process runs as, which can differ from the session user
			// found by GetUserNameBySessionId.
			string account = Environment.UserDomainName + "\\" + Environment.UserName;
			bool inherit = true;
			// With InheritanceFlags.None this rule covers the folder itself only; children get
			// access from the second rule.
			FileSystemAccessRule accessRule = new FileSystemAccessRule(account, rights, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
			DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
			DirectorySecurity directorySecurity = directoryInfo.GetAccessControl(AccessControlSections.Access);
			bool modified;
			// Set removes any existing allow rules for this account and puts this one in their
			// place; modified tells whether the in-memory list changed.
			directorySecurity.ModifyAccessRule(AccessControlModification.Set, accessRule, out modified);
			if (!modified)
			{
				throw new InvalidOperationException("Failed to modify ACL access rule on '" + account + "' to directory folder '" + folderPath);
			}
			if (inherit)
			{
				// InheritOnly together with container and object inheritance makes this entry
				// apply to subfolders and files but not to the folder, so the two rules together
				// cover the whole tree.
				FileSystemAccessRule inheritRule = new FileSystemAccessRule(account, rights, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
				bool inheritModified;
				// Add keeps the folder-only rule written just above, where Set would remove it.
				directorySecurity.ModifyAccessRule(AccessControlModification.Add, inheritRule, out inheritModified);
				if (!inheritModified)
				{
					throw new InvalidOperationException("Failed to modify ACL inherit access rule on '" + account + "' to directory folder '" + folderPath);
				}
			}
			// Nothing is written to disk before this call, so if either check above throws, the
			// folder's access list stays as it was.
			directoryInfo.SetAccessControl(directorySecurity);
		}

		[return: MarshalAs(UnmanagedType.Bool)]
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool ConvertSidToStringSid(nint sid, [In][Out][MarshalAs(UnmanagedType.LPTStr)] ref string pStringSid);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryOpenSessionUserRegistryKey(bool writable, out RegistryKey registryKey)
		{
			// A failed lookup in GetSidByDomainUserName throws SecurityException out of this
			// method; only the open below is guarded.
			string userNameBySessionId = GetUserNameBySessionId(System.Diagnostics.Process.GetCurrentProcess().SessionId, true);
			string sidByDomainUserName = GetSidByDomainUserName(userNameBySessionId);
			// The case-insensitive match against loaded hives returns false for a user whose hive
			// is absent instead of returning a null key.
			if (!Registry.Users.GetSubKeyNames().Any((string key) => string.Compare(key, sidByDomainUserName, StringComparison.InvariantCultureIgnoreCase) == 0))
			{
				registryKey = null;
				return false;
			}
			try
			{
				// OpenSubKey can throw SecurityException, for example when writable is true
				// without write rights; that is logged and returned as false.
				registryKey = Registry.Users.OpenSubKey(sidByDomainUserName, writable);
			}
			catch (SecurityException e)
			{
				EventLog.WriteLineException(e);
				registryKey = null;
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryOpenUserRegistryKey(string sid, bool writable, out RegistryKey registryKey)
		{
			// Unlike the session variant, a SecurityException from OpenSubKey propagates to the
			// caller here.
			if (!Registry.Users.GetSubKeyNames().Any((string key) => string.Compare(key, sid, StringComparison.InvariantCultureIgnoreCase) == 0))
			{
				registryKey = null;
				return false;
			}
			registryKey = Registry.Users.OpenSubKey(sid, writable);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSidByDomainUserName(string domainUserName)
		{
			string accountName = domainUserName;
			nint sidBuffer = IntPtr.Zero;
			int sidLength = 0;
			StringBuilder stringBuilder = new StringBuilder();
			int domainLength = 0;
			int use = 0;
			// This first call passes no buffers and only learns sizes: it fails but sets sidLength to
			// the SID byte count and domainLength to the domain name length. An empty system name
			// means the local computer.
			LookupAccountName(string.Empty, accountName, sidBuffer, ref sidLength, stringBuilder, ref domainLength, ref use);
			stringBuilder = new StringBuilder(domainLength);
			// The finally block frees this buffer whether the conversion succeeds or throws.
			sidBuffer = Marshal.AllocHGlobal(sidLength);
			try
			{
				if (!LookupAccountName(string.Empty, accountName, sidBuffer, ref sidLength, stringBuilder, ref domainLength, ref use))
				{
					int lastWin32Error = Marshal.GetLastWin32Error();
					Console.WriteLine(string.Format("LookupAccountName failed [{0}]", lastWin32Error));
					throw new SecurityException($"Failed to get security user identifier for '{domainUserName}' account ('{lastWin32Error}' error).");
				}
				string pStringSid = "";
				// Turns the binary SID into the "S-1-..." text form that HKEY_USERS uses as subkey
				// names.
				if (!ConvertSidToStringSid(sidBuffer, ref pStringSid))
				{
					int lastWin32Error2 = Marshal.GetLastWin32Error();
					throw new SecurityException($"Failed to convert the specified SID to string ('{lastWin32Error2}' error).");
				}
				return pStringSid;
			}
			finally
			{
				Marshal.FreeHGlobal(sidBuffer);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetUserNameBySessionId(int sessionId, bool prependDomain)
		{
			nint ppBuffer;
			int pBytesReturned;
			// This placeholder is returned when the user name query fails, and
			// GetSidByDomainUserName will then try to look it up.
			string userName = "user unknown";
			// Requiring more than one byte skips an empty name, which still holds its terminating
			// null.
			bool queried = WTSQuerySessionInformation(IntPtr.Zero, sessionId, WtsInfoClass.WTSUserName, out ppBuffer, out pBytesReturned);
			if (queried && pBytesReturned > 1)
			{
				// The import has no CharSet, so the ANSI entry point is bound and the text is read
				// as ANSI; the native buffer is freed right after it is copied.
				userName = Marshal.PtrToStringAnsi(ppBuffer);
				WTSFreeMemory(ppBuffer);
				// The domain query runs only after the user name was found; if it fails, the bare
				// user name is returned.
				if (prependDomain && WTSQuerySessionInformation(IntPtr.Zero, sessionId, WtsInfoClass.WTSDomainName, out ppBuffer, out pBytesReturned))
				{
					if (pBytesReturned > 1)
					{
						userName = Marshal.PtrToStringAnsi(ppBuffer) + "\\" + userName;
					}
					WTSFreeMemory(ppBuffer);
				}
			}
			else if (queried)
			{
				WTSFreeMemory(ppBuffer);
			}
			return userName;
		}

		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool LookupAccountName(string lpSystemName, string lpAccountName, nint psid, ref int cbsid, StringBuilder domainName, ref int cbdomainLength, ref int use);

		[DllImport("Wtsapi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool WTSQuerySessionInformation(nint hServer, int sessionId, WtsInfoClass wtsInfoClass, out nint ppBuffer, out int pBytesReturned);

		[DllImport("Wtsapi32.dll")]
		private static extern void WTSFreeMemory(nint pointer);

		/// <summary>
		/// The values are passed straight to WTSQuerySessionInformation, so they must keep the
		/// WTS_INFO_CLASS numbering.
		/// </summary>
		private enum WtsInfoClass
		{
			WTSInitialProgram = 0,
			WTSApplicationName = 1,
			WTSWorkingDirectory = 2,
			WTSOEMId = 3,
			WTSSessionId = 4,
			WTSUserName = 5,
			WTSWinStationName = 6,
			WTSDomainName = 7,
			WTSConnectState = 8,
			WTSClientBuildNumber = 9,
			WTSClientName = 10,
			WTSClientDirectory = 11,
			WTSClientProductId = 12,
			WTSClientHardwareId = 13,
			WTSClientAddress = 14,
			WTSClientDisplay = 15,
			WTSClientProtocolType = 16,
			WTSIdleTime = 17,
			WTSLogonTime = 18,
			WTSIncomingBytes = 19,
			WTSOutgoingBytes = 20,
			WTSIncomingFrames = 21,
			WTSOutgoingFrames = 22,
			WTSClientInfo = 23,
			WTSSessionInfo = 24
		}
	}
}
