/*
 * Checks whether each segment of one NZB file exists on a news server. ProcessQueue connects
 * through Connect (plain or TLS, with a greeting check and an optional login), then asks
 * CheckArticle about each segment in order, in Stat or Head mode. On a miss it can switch
 * serverSettings to each usable backup in backupServers and afterwards reconnect to the primary.
 * Results leave only through four events: articleChecked for each segment, fileChecked once at
 * the end, errorOccurred for messages and connectionFailed for a refused login. SetFile,
 * SetServerSettings and SetProtocolMode must be called before ProcessQueue.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using NZBcc;

/// <summary>
/// Checks the segments of an NZB file against a news server, falling back to other servers.
/// </summary>
internal sealed class DownloadWorker {

	#region Private properties
	private static Hashtable cachedServerBookmark = new Hashtable();
	/// <summary>
	/// These are the backup servers passed to SetServers. During fallback, an entry whose Settings
	/// is the primary instance, compared by reference, is skipped.
	/// </summary>
	private ServerListboxItem[] backupServers;
	private StreamWriter serverWriter;
	/// <summary>
	/// When set, ProcessQueue quits the server before checking the next segment.
	/// </summary>
	internal bool cancelRequested;
	private EventHandler fileChecked;
	private EventHandler articleChecked;
	private EventHandler connectionFailed;
	private EventHandler errorOccurred;
	private NzbFileInfo file;
	/// <summary>
	/// Only Stat and Head send anything. With any other mode, CheckArticle sends nothing and every
	/// segment is treated as missing.
	/// </summary>
	private MainForm2.DownloadMode protocolMode;
	/// <summary>
	/// This is the server currently in use. ProcessQueue swaps it to each backup during fallback
	/// and restores the primary afterwards.
	/// </summary>
	private ServerSettings serverSettings;
	private string lastResponse;
	private int retryCount;
	private bool retryEnabled;
	private NetworkStream networkStream;
	private StreamReader streamReader;
	private StreamWriter streamWriter;
	private String lastServerCalled = string.Empty;
	/// <summary>
	/// It starts unconnected, so the first Connect opens a new client, and Connect replaces it on
	/// each new connection.
	/// </summary>
	private System.Net.Sockets.TcpClient connectionClient = new System.Net.Sockets.TcpClient();
	/// <summary>
	/// This holds the message from the last failed Connect or certificate check, and Connect
	/// empties it on success.
	/// </summary>
	internal string lastError = string.Empty;
	#endregion

	#region Constructors
	internal DownloadWorker() {
	}
	#endregion

	#region Methods
	internal void SetServers(ServerListboxItem[] serverlist) {
		this.backupServers = serverlist;
	}

	#region MethodsForEvents
	/// <summary>
	/// Subscribes without a lock. It combines the handler with the current delegate and publishes
	/// the result with CompareExchange only if no other thread replaced the field in the meantime;
	/// otherwise it retries with the newer value. The other Add and Remove methods follow the same
	/// loop.
	/// </summary>
	public void AddFileChecked(System.EventHandler value) {
		System.EventHandler handler2, handler = this.fileChecked;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.fileChecked,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	/// <summary>
	/// Removing a handler that is not subscribed leaves the delegate unchanged, because
	/// Delegate.Remove then returns its first argument.
	/// </summary>
	public void RemoveFileChecked(System.EventHandler value) {
		System.EventHandler handler2, handler = this.fileChecked;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.fileChecked,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void AddArticleChecked(System.EventHandler value) {
		System.EventHandler handler2, handler = this.articleChecked;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.articleChecked,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void RemoveArticleChecked(System.EventHandler value) {
		System.EventHandler handler2, handler = this.articleChecked;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.articleChecked,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void AddConnectionFailed(System.EventHandler value) {
		System.EventHandler handler2, handler = this.connectionFailed;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.connectionFailed,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void RemoveConnectionFailed(System.EventHandler value) {
		System.EventHandler handler2, handler = this.connectionFailed;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.connectionFailed,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void AddErrorOccurred(System.EventHandler value) {
		System.EventHandler handler2, handler = this.errorOccurred;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.errorOccurred,
				handler3, handler2);
		}
		while (handler != handler2);
	}

	public void RemoveErrorOccurred(System.EventHandler value) {
		System.EventHandler handler2, handler = this.errorOccurred;
		do {
			handler2 = handler;
			System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(
				handler2, value);
			handler = System.Threading.Interlocked.CompareExchange(ref this.errorOccurred,
				handler3, handler2);
		}
		while (handler != handler2);
	}
	#endregion

	/// <summary>
	/// This is the file whose Segments ProcessQueue walks and whose flags and name maps it updates.
	/// </summary>
	internal void SetFile(NzbFileInfo info) {
		this.file = info;
	}

	internal NzbFileInfo GetFile() {
		return this.file;
	}

	/// <summary>
	/// Holds a monitor on the delegate instance that is current at entry, or on the worker while
	/// no handler is attached, while the lock-free add runs. The remaining Synchronized methods do
	/// the same for their events.
	/// </summary>
	public void AddErrorOccurredSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.errorOccurred) ?? this,
				ref lockTaken);
			this.AddErrorOccurred(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void RemoveErrorOccurredSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.errorOccurred) ?? this,
				ref lockTaken);
			this.RemoveErrorOccurred(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void AddArticleCheckedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.articleChecked) ?? this,
				ref lockTaken);
			this.AddArticleChecked(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void RemoveArticleCheckedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.articleChecked) ?? this,
				ref lockTaken);
			this.RemoveArticleChecked(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	/// <summary>
	/// Accepts only a certificate with no policy errors. Otherwise it records the errors in
	/// lastError and returns false, which makes AuthenticateAsClient in Connect throw an
	/// AuthenticationException.
	/// </summary>
	private bool validateServerCertificate(Object sender, X509Certificate certificate,
	X509Chain chain, SslPolicyErrors sslPolicyErrors) {
		// -- Stating the obvious...
		if (sslPolicyErrors == SslPolicyErrors.None)
			return true;

		this.lastError = string.Format(StringResolver.ResolveString(838241505), sslPolicyErrors);
		return false;
	}

	public void AddConnectionFailedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.connectionFailed) ?? this,
				ref lockTaken);
			this.AddConnectionFailed(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void RemoveConnectionFailedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.connectionFailed) ?? this,
				ref lockTaken);
			this.RemoveConnectionFailed(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void AddFileCheckedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.fileChecked) ?? this,
				ref lockTaken);
			this.AddFileChecked(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	public void RemoveFileCheckedSynchronized(System.EventHandler value) {
		bool lockTaken = false;
		System.EventHandler lockedHandler = null;
		try {
			System.Threading.Monitor.Enter((object)(lockedHandler = this.fileChecked) ?? this,
				ref lockTaken);
			this.RemoveFileChecked(value);
		}
		finally {
			if (lockTaken) System.Threading.Monitor.Exit((object)lockedHandler ?? this);
		}
	}

	/// <summary>
	/// Raises the error event with the given message.
	/// </summary>
	private void raiseInformationalMessage(string str) {
		// The message travels in the Title of the event arguments, with this worker as the sender.
		if (this.errorOccurred != null) {
			FileSelectedEventArgs e = new FileSelectedEventArgs();
			e.Title = str;
			this.errorOccurred(this, e);
		}
	}

	private void raiseArticleChecked(SyncNodeState state) {
		// IsChecked is set only when a handler is attached. IsHandled carries IsFound, which
		// CheckArticle sets when the server has the article.
		if (this.articleChecked != null) {
			state.IsChecked = true;
			FileSelectedEventArgs e = new FileSelectedEventArgs();
			e.Segment = state;
			e.IsHandled = state.IsFound;
			this.articleChecked(this, e);
		}
	}

	private void raiseFileChecked(string message, bool complete) {
		// Records the primary server's name and host once per file before completion is
		// reported.
		if (!this.file.Servers.ContainsKey(this.serverSettings.ServerName)) {
			this.file.Servers.Add(this.serverSettings.ServerName, this.serverSettings.HostName);
		}
		this.file.IsChecked = true;
		if (this.fileChecked != null) {
			FileSelectedEventArgs e = new FileSelectedEventArgs();
			e.Message = message;
			// This is true only when every segment was found, as computed at the end of
			// ProcessQueue.
			e.IsHandled = complete;
			e.File = this.file;
			this.fileChecked(this, e);
		}
	}

	internal string GetStatusMessage() {
		return this.lastServerCalled;
	}

	internal void SetStatusMessage(string v) {
		this.lastServerCalled = v;
	}

	internal MainForm2.DownloadMode GetProtocolMode() {
		return this.protocolMode;
	}

	internal void SetProtocolMode(MainForm2.DownloadMode mode) {
		this.protocolMode = mode;
	}

	public void SetServerSettings(ServerSettings settings) {
		this.serverSettings = settings;
	}

	internal string GetLastResponse() {
		return this.lastResponse;
	}

	internal void SetLastResponse(string response) {
		this.lastResponse = response;
	}

	internal int GetRetryCount() {
		return this.retryCount;
	}

	internal void SetRetryCount(int count) {
		this.retryCount = count;
	}

	public void SetRetryEnabled(bool enabled) {
		this.retryEnabled = enabled;
	}

	public void ProcessQueue() {
		try {
			// It is cleared on entry, so a cancel requested before the run starts has no effect.
			this.cancelRequested = false;
			// If the first connection fails, Connect has already reported why, and nothing else is
			// raised.
			if (this.Connect()) {
				int foundCount = 0;
				for (int index = 0; index < this.file.Segments.Count; index++) {
					// Cancelling sends the resolved command, reads one reply line, closes the
					// streams and returns. No articleChecked or fileChecked is raised for the
					// remaining segments.
					if (this.cancelRequested) {
						this.streamWriter.WriteLine(StringResolver.ResolveString(838241532));
						this.streamWriter.Flush();
						this.streamReader.ReadLine();
						try {
							this.streamWriter.Close();
							this.streamReader.Close();
							this.networkStream.Close();
						}
						catch (Exception) {
						}
						return;
					}

					SyncNodeState state = this.file.Segments[index];
					bool found = false;
					// The loop body runs at most once: a hit exits the loop, and both miss paths
					// end in break.
					while (!found) {
						found = this.CheckArticle(ref state);
						if (!found) {
							// With no backups, or with retry disabled, a miss is final for this
							// segment.
							if (this.backupServers == null || this.backupServers.Length <= 0 || !this.retryEnabled) {
								break;
							}

							// -- try the other enabled servers before giving up on this segment
							ServerSettings primary = this.serverSettings;
							// Disconnect must come first, because Connect returns at once while
							// the old socket still reports connected and would never reach the
							// backup.
							this.Disconnect();
							found = false;
							for (int serverIndex = 0; !found && serverIndex < this.backupServers.Length; serverIndex++) {
								ServerSettings backup = this.backupServers[serverIndex].Settings;
								// This skips the primary (compared by reference), disabled servers
								// and servers with a blank host, user name or password. Example:
								// with A as primary, B disabled and C usable, only C is tried, and
								// the search stops at the first backup that has the segment.
								if (!ReferenceEquals(backup, primary) && backup.Enabled &&
									backup.hostName.Trim().Length > 0 &&
									backup.username.Trim().Length > 0 &&
									backup.password.Trim().Length > 0) {
									this.serverSettings = backup;
									if (this.Connect()) {
										found = this.CheckArticle(ref state);
										if (found) {
											// ServerIndex is raised only for a segment found on a backup
											// server.
											state.ServerIndex++;
										}
										// FillServerCount rises once for each backup that accepted a
										// connection, whether or not it had the segment.
										this.file.FillServerCount++;
										if (!this.file.Servers.ContainsKey(backup.ServerName)) {
											this.file.Servers.Add(backup.serverName, backup.HostName);
										}
										if (!this.file.FillServers.ContainsKey(backup.ServerName)) {
											this.file.FillServers.Add(backup.serverName, backup.HostName);
										}
										this.Disconnect();
									}
								}
							}
							// Restores the primary server and reconnects to it before the next
							// segment.
							this.serverSettings = primary;
							this.Connect();
							break;
						}
					}

					if (found) {
						foundCount++;
					}
					this.raiseArticleChecked(state);
				}

				// An empty segment list gives 0 == 0, so such a file counts as complete.
				this.file.IsComplete = foundCount == this.file.Segments.Count;
				this.raiseFileChecked(this.file.FileName, this.file.IsComplete);
			}
		}
		catch (Exception ex) {
			// Any exception, including a refused TCP connection, ends the run and is reported only
			// through errorOccurred.
			this.raiseInformationalMessage(ex.Message);
		}
	}

	/// <summary>
	/// Asks the current server about one segment by its MessageId and returns whether the reply shows
	/// that it exists. A miss is also reported through errorOccurred with the server name.
	/// </summary>
	private bool CheckArticle(ref SyncNodeState state) {
		string response = string.Empty;
		bool found = false;
		try {
			// Stat mode needs a single reply line, and a match on the resolved prefix marks the
			// segment as found.
			if (this.protocolMode == MainForm2.DownloadMode.Stat) {
				this.streamWriter.WriteLine(StringResolver.ResolveString(838241417) + state.MessageId + StringResolver.ResolveString(838241428));
				this.streamWriter.Flush();
				response = this.streamReader.ReadLine();
				if (response.StartsWith(StringResolver.ResolveString(838241436))) {
					found = true;
					state.IsFound = true;
				}
				else {
					this.raiseInformationalMessage(StringResolver.ResolveString(838241450) + this.serverSettings.ServerName);
				}
			}

			// Head mode reads the rest of a successful reply up to the resolved terminator line or
			// the end of the stream, so the next command's reply is read in step. IsFound is
			// set only if at least one line comes before the terminator.
			if (this.protocolMode == MainForm2.DownloadMode.Head) {
				this.streamWriter.WriteLine(StringResolver.ResolveString(838241615) + state.MessageId + StringResolver.ResolveString(838241428));
				this.streamWriter.Flush();
				response = this.streamReader.ReadLine();
				if (response.StartsWith(StringResolver.ResolveString(838241626))) {
					found = true;
					while ((response = this.streamReader.ReadLine()) != null &&
						response != StringResolver.ResolveString(838241632)) {
						state.IsFound = true;
					}
				}
				else {
					this.raiseInformationalMessage(StringResolver.ResolveString(838241450) + this.serverSettings.ServerName);
				}
			}
		}
		catch (Exception) {
			// -- reconnect and retry once
			this.Disconnect();
			this.Connect();
			// The retry always uses the Stat-mode command, whatever protocolMode is. A second
			// failure is only reported, leaving found false.
			try {
				this.streamWriter.WriteLine(StringResolver.ResolveString(838241417) + state.MessageId + StringResolver.ResolveString(838241428));
				this.streamWriter.Flush();
				response = this.streamReader.ReadLine();
				if (response.StartsWith(StringResolver.ResolveString(838241436))) {
					found = true;
					state.IsFound = true;
				}
			}
			catch (Exception retryex) {
				this.raiseInformationalMessage(retryex.Message);
			}
		}

		return found;
	}

	private void raiseConnectionFailed(string str) {
		if (this.connectionFailed != null) {
			FileSelectedEventArgs e = new FileSelectedEventArgs();
			e.File = this.file;
			e.Title = str;
			this.connectionFailed(this, e);
		}
	}

	/// <summary>
	/// Returns at once when the client reports not connected. Otherwise it sends the resolved
	/// command without waiting for a reply and closes the client, ignoring any error.
	/// </summary>
	public void Disconnect() {
		if (!this.connectionClient.Connected) {
			return;
		}

		try {
			this.streamWriter.WriteLine(StringResolver.ResolveString(838241532));
			this.streamWriter.Flush();
			this.connectionClient.Close();
		}
		catch (Exception) {
		}
	}

	/// <summary>
	/// Returns true at once while connected, so callers change serverSettings only after
	/// Disconnect. Otherwise it opens a new TcpClient, optionally wraps it in TLS, checks the
	/// greeting and logs in when a user name is set. Every failure sets lastError, reports it and
	/// returns false.
	/// </summary>
	private bool Connect() {
		if (this.connectionClient.Connected) {
			return true;
		}

		string response = string.Empty;
		this.connectionClient.Close();
		this.connectionClient = new TcpClient();
		this.connectionClient.Connect(this.serverSettings.hostName, this.serverSettings.portNumber);
		if (this.connectionClient.Connected) {
			// Under TLS the server certificate is validated through validateServerCertificate
			// against the configured host name.
			if (this.serverSettings.useSSL) {
				System.Net.Security.SslStream ssl =
					new System.Net.Security.SslStream(this.connectionClient.GetStream(), false,
					new RemoteCertificateValidationCallback(this.validateServerCertificate), null);

				try {
					ssl.AuthenticateAsClient(this.serverSettings.hostName);
				}
				catch (AuthenticationException) {
					// This replaces any message that validateServerCertificate stored with a
					// general one.
					this.lastError = StringResolver.ResolveString(838241640);
					this.raiseInformationalMessage(this.lastError);
					this.connectionClient.Close();
					return false;
				}

				this.streamReader = new System.IO.StreamReader(ssl);
				this.streamWriter = new System.IO.StreamWriter(ssl);
			}
			else {
				this.networkStream = this.connectionClient.GetStream();
				this.streamReader = new System.IO.StreamReader(this.networkStream);
				this.streamWriter = new System.IO.StreamWriter(this.networkStream);
			}

			string greeting = this.streamReader.ReadLine();
			// Only the first three characters, the reply code, are compared against the two
			// accepted greetings.
			string code = greeting == null || greeting.Length < 3 ? null : greeting.Substring(0, 3);
			if (code == null ||
				(code != StringResolver.ResolveString(838241569) && code != StringResolver.ResolveString(838241583))) {
				this.lastError = StringResolver.ResolveString(838241589) + greeting;
				this.raiseInformationalMessage(this.lastError);
				this.connectionClient.Close();
				return false;
			}

			// A blank user name skips login, so the connection is used as soon as the greeting is
			// accepted.
			if (this.serverSettings.username.Trim().Length > 0) {
				this.streamWriter.WriteLine(StringResolver.ResolveString(838241769) + this.serverSettings.username);
				this.streamWriter.Flush();
				response = this.streamReader.ReadLine();
				if (!response.StartsWith(StringResolver.ResolveString(838241788))) {
					this.lastError = StringResolver.ResolveString(838241674) + response;
					this.raiseInformationalMessage(this.lastError);
					this.connectionClient.Close();
					return false;
				}

				this.streamWriter.WriteLine(StringResolver.ResolveString(838241858) + this.serverSettings.password);
				this.streamWriter.Flush();
				response = this.streamReader.ReadLine();
				// A refused password also sends the resolved command, raises connectionFailed with
				// the server's reply and closes the streams. A refused user name reports the error
				// and closes the connection.
				if (!response.StartsWith(StringResolver.ResolveString(838241877))) {
					this.lastError = StringResolver.ResolveString(838241674) + response;
					this.raiseInformationalMessage(this.lastError);
					this.streamWriter.WriteLine(StringResolver.ResolveString(838241532));
					this.streamWriter.Flush();
					this.raiseConnectionFailed(response);
					try {
						this.streamReader.Close();
						this.networkStream.Close();
					}
					catch (Exception) {
					}
					return false;
				}
			}

			this.lastError = string.Empty;
			return true;
		}

		// This is reached when the client reports not connected after Connect returns without
		// throwing.
		this.lastError = StringResolver.ResolveString(838241891);
		this.raiseInformationalMessage(this.lastError);
		return false;
	}
	#endregion
}
