/*
 * Builds a Simple MAPI message from the recipients and attachments gathered by AddRecipientTo and
 * AddAttachment, then hands it to MAPISendMail. Both lists are copied into unmanaged arrays of
 * sequential structs just before the call. They are freed in a finally block, so the native memory
 * exists only during SendMailPopup. The managed lists are not cleared, so a later call sends them
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Obbera.Page
{
	/// <summary>
	/// Opens a new mail in the system's mail program through Simple MAPI (mapi32.dll), with
	/// recipients and attachments.
	/// </summary>
	public class MapiService
	{
		private const int MAPI_LOGON_UI = 0x1;
		private const int MAPI_DIALOG = 0x8;
		/// <summary>
		/// recipClass value for a primary recipient.
		/// </summary>
		private const int MAPI_TO = 1;

		private List<MapiRecipDesc> _recipients = new List<MapiRecipDesc>();
		private List<MapiFileDesc> _attachments = new List<MapiFileDesc>();

		public void AddRecipientTo(string address)
		{
			// The SMTP: prefix gives MAPI the address type, while the display name is the bare
			// address.
			_recipients.Add(new MapiRecipDesc { recipClass = MAPI_TO, name = address, address = "SMTP:" + address });
		}

		public void AddAttachment(string path)
		{
			// Per Simple MAPI, a position of -1 means the attachment has no place inside the body
			// text.
			_attachments.Add(new MapiFileDesc { position = -1, path = path, name = Path.GetFileName(path) });
		}

		/// <summary>
		/// Shows the mail in the mail program's own window, logging on to the mail program first
		/// if it asks for that.
		/// </summary>
		public void SendMailPopup(string subject, string body)
		{
			var message = new MapiMessage { subject = subject, noteText = body, recipCount = _recipients.Count, recips = ToArray(_recipients), fileCount = _attachments.Count, files = ToArray(_attachments) };
			try
			{
				// MAPI_DIALOG opens the compose window instead of sending directly, and
				// MAPI_LOGON_UI allows a logon prompt.
				MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_DIALOG | MAPI_LOGON_UI, 0);
			}
			finally
			{
				Free<MapiRecipDesc>(message.recips, message.recipCount);
				Free<MapiFileDesc>(message.files, message.fileCount);
			}
		}

		/// <summary>
		/// Allocates one block of size × count bytes and marshals the i-th item to array + i ×
		/// size. The strings become unmanaged copies, so Free must destroy each struct before
		/// releasing the block.
		/// </summary>
		private static IntPtr ToArray<T>(List<T> items)
		{
			int size = Marshal.SizeOf<T>();
			IntPtr array = Marshal.AllocHGlobal(size * items.Count);
			for (int i = 0; i < items.Count; i++)
			{
				// The block is fresh memory, so there is no old content to destroy first.
				Marshal.StructureToPtr(items[i], array + i * size, false);
			}
			return array;
		}

		private static void Free<T>(IntPtr array, int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Releases the unmanaged string copies that StructureToPtr made for this slot.
				Marshal.DestroyStructure<T>(array + i * Marshal.SizeOf<T>());
			}
			Marshal.FreeHGlobal(array);
		}

		[DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

		/// <summary>
		/// As a class, the message is marshalled as a pointer to the native struct. Field order
		/// must match the native layout.
		/// </summary>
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
			public IntPtr fileType;
		}
	}
}
