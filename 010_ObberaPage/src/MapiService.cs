using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obbera.Page
{
	/// <summary>
	/// Opens a new mail in the system's mail program, with recipients and attachments.
	/// </summary>
	public class MapiService
	{
		private List<string> _recipients = new List<string>();
		private List<string> _attachments = new List<string>();

		public void AddRecipientTo(string address)
		{
			_recipients.Add(address);
		}

		public void AddAttachment(string path)
		{
			_attachments.Add(path);
		}

		/// <summary>
		/// Hands the mail to the program registered for mailto: links. The attachments go as
		/// "attachment" fields, which the common mail programs take up.
		/// </summary>
		public void SendMailPopup(string subject, string body)
		{
			string mail = "mailto:" + string.Join(";", _recipients) + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body);
			foreach (string attachment in _attachments)
			{
				mail += "&attachment=" + Uri.EscapeDataString("\"" + attachment + "\"");
			}
			Process.Start(new ProcessStartInfo(mail) { UseShellExecute = true });
		}
	}
}
