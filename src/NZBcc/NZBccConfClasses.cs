/*
 * Holds the grouping of completion rows per NZB, plus server settings described for
 * component-model editors. RootNZB collects NZBCompletionInfo rows and exposes the same four
 * property names as that class, though only FileName carries data. ServerListboxItem wraps a
 * ServerSettings and shows its ServerName as list text. ServerSettings carries Category,
 * Description, DefaultValue and password attributes so a property editor can group, explain and
 * mask its fields.
 */
using System;
using System.Collections.Generic;

using Jalvolix.dk;

namespace NZBcc
{
	internal class RootNZB
	{
		/// <summary>
		/// Starts with room for ten rows, and the list grows beyond that as needed.
		/// </summary>
		internal List<NZBCompletionInfo> completions = new List<NZBCompletionInfo>(10);
		internal FileCheck fileCheck;
        internal string filename = String.Empty;
		internal string hash = String.Empty;
		internal BatchItem batchObject;

		/// <summary>
		/// The other three properties always return an empty string, so a root shows only its file
		/// name wherever these four properties are read.
		/// </summary>
		public string FileName { get { return filename; } }
		public string FillServers { get { return string.Empty; } }
		public string LastChecked { get { return string.Empty; } }
		public string Completion { get { return string.Empty; } }
	}

	public class ServerListboxItem
	{
        /// <summary>
        /// Each item owns a fresh ServerSettings until Settings replaces it, and Name reads and
        /// writes straight through to that object's ServerName.
        /// </summary>
        ServerSettings settings = new ServerSettings();

        public string Name { get { return settings.ServerName; } set { settings.ServerName = value; } }
		public bool IsDeault { get { return isDefault; } set { isDefault = value; } }
		public ServerSettings Settings { get { return settings; } set { settings = value; } }

		public override string ToString()
		{
            return settings.ServerName;
		}

		public bool isDefault = false;
	}

	[System.ComponentModel.DefaultProperty("SaveOnClose")]
	public class ServerSettings
	{
		public bool useSSL;
		/// <summary>
		/// Back-reference to the list item showing these settings, set through SetListboxItem. The
		/// item's own settings field is assigned separately, so nothing here keeps the two links in
		/// step.
		/// </summary>
		internal ServerListboxItem listboxItem;

		public string serverName = string.Empty;
		public int maxConnections = 5;
		public string hostName = string.Empty;
		public int portNumber = 119;
		public string username = string.Empty;
		public string password = string.Empty;
		public bool enabled = true;

		[System.ComponentModel.Description("Display name for the settings for this host")]
		[System.ComponentModel.Category("Usenet information")]
		public string ServerName { get { return serverName; } set { serverName = value; } }

		/// <summary>
		/// DefaultValue matches the field initializer (5), so an editor treats 5 as unchanged. The
		/// same pairing holds for port 119 and for SSL off.
		/// </summary>
		[System.ComponentModel.DefaultValue(5)]
		[System.ComponentModel.Category("Usenet information")]
		[System.ComponentModel.Description("Maximum number of connections NZBcc can use. You may be limited by your usenet account.")]
		public int MaxConnections { get { return maxConnections; } set { maxConnections = value; } }

		[System.ComponentModel.Category("Connection information")]
		[System.ComponentModel.Description("Use Secure Socket Layer protocol for additional security. Your usenet account must support this.")]
		[System.ComponentModel.DefaultValue(false)]
		public bool EnableSSL { get { return useSSL; } set { useSSL = value; } }

		[System.ComponentModel.Description("Server hostname or IP address")]
		[System.ComponentModel.Category("Connection information")]
		public string HostName { get { return hostName; } set { hostName = value; } }

		[System.ComponentModel.DefaultValue(119)]
		[System.ComponentModel.Description("Socket connection port. Use 443 for SSL")]
		[System.ComponentModel.Category("Connection information")]
		public int PortNumber { get { return portNumber; } set { portNumber = value; } }

		[System.ComponentModel.Description("Account username")]
		[System.ComponentModel.Category("Account information")]
		public string Username { get { return username; } set { username = value; } }

		[System.ComponentModel.Category("Account information")]
		[System.ComponentModel.Description("Account password")]
		[System.ComponentModel.PasswordPropertyText(true)]
		public string Password { get { return password; } set { password = value; } }

		[System.ComponentModel.Description("Is this server enabled? False will skip it in server traversal.")]
		[System.ComponentModel.Category("Account information")]
		public bool Enabled { get { return enabled; } set { enabled = value; } }

		internal ServerListboxItem GetListboxItem() { return listboxItem; }
		internal void SetListboxItem(ServerListboxItem item) { listboxItem = item; }
	}
}
