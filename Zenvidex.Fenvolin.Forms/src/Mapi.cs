/*
 * Hands a mail to the user's mail program through Simple MAPI (MAPISendMail of mapi32): the
 * recipients and attachment files gathered since the last Reset, with subject and body, shown in
 * the mail program's own window over the given parent. Configuration names the program and its
 * three-part version for the error report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class Mapi
	{
		private const int MAPI_LOGON_UI = 0x1, MAPI_DIALOG = 0x8, MAPI_TO = 1, MAPI_CC = 2;

		private readonly List<MapiRecipDesc> _recipients = new List<MapiRecipDesc>();
		private readonly List<string> _attachments = new List<string>();

		public void Reset()
		{
			_recipients.Clear();
			_attachments.Clear();
		}

		public void AddRecip(string name, string address, bool cc) =>
			_recipients.Add(new MapiRecipDesc { recipClass = cc ? MAPI_CC : MAPI_TO, name = string.IsNullOrEmpty(name) ? address : name, address = "SMTP:" + address });

		public void Attach(string fileName) => _attachments.Add(fileName);

		public int Send(string subject, string body, IntPtr parent)
		{
			var message = new MapiMessage { subject = subject, noteText = body, recipCount = _recipients.Count, fileCount = _attachments.Count };
			message.recips = ToArray(_recipients);
			var files = _attachments.ConvertAll(f => new MapiFileDesc { position = -1, path = f, name = Path.GetFileName(f) });
			message.files = ToArray(files);
			try
			{
				return MAPISendMail(IntPtr.Zero, parent, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
			}
			finally
			{
				Free<MapiRecipDesc>(message.recips, _recipients.Count);
				Free<MapiFileDesc>(message.files, files.Count);
			}
		}

		private static IntPtr ToArray<T>(List<T> items)
		{
			if (items.Count == 0)
				return IntPtr.Zero;
			int size = Marshal.SizeOf(typeof(T));
			IntPtr block = Marshal.AllocHGlobal(size * items.Count);
			for (int i = 0; i < items.Count; i++)
				Marshal.StructureToPtr(items[i], block + i * size, false);
			return block;
		}

		private static void Free<T>(IntPtr block, int count)
		{
			if (block == IntPtr.Zero)
				return;
			for (int i = 0; i < count; i++)
				Marshal.DestroyStructure(block + i * Marshal.SizeOf(typeof(T)), typeof(T));
			Marshal.FreeHGlobal(block);
		}

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiMessage
		{
			public int reserved;
			public string subject;
			public string noteText;
			public string messageType;
			public string dateReceived;
			public string conversationID;
			public int flags;
			public IntPtr originator;
			public int recipCount;
			public IntPtr recips;
			public int fileCount;
			public IntPtr files;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiRecipDesc
		{
			public int reserved;
			public int recipClass;
			public string name;
			public string address;
			public int eIDSize;
			public IntPtr entryID;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct MapiFileDesc
		{
			public int reserved;
			public int flags;
			public int position;
			public string path;
			public string name;
			public IntPtr type;
		}
	}

	internal static class Configuration
	{
		public static string Name => CommonProductInfo.Name;

		public static string V3 => new Version(CommonProductInfo.Version).ToString(3);
	}
}
