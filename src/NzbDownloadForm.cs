/*
 * Lets the user drop an NZB onto a list, pick one listed file and a news server, then fetch that
 * file's first segment over NNTP and turn it into a new NZB. The drop handler parses the NZB and
 * stores each entry in its list item's Tag. The download button copies the chosen server's
 * settings and the checked item into fields, then starts a worker thread. The worker calls
 * Connect, which opens the socket, optionally wraps it in SSL, logs in, and leaves reader and
 * writer ready. The worker then requests the article, strips its headers with readNntpMessage,
 * decodes it to a temporary file and hands that file to NzbDownload, which writes decoded.nzb.
 * Status and busy-state updates from the worker go through Invoke, and the Stop button only sets a
 * flag that is checked between stages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NZBcc;
using System.Net.Sockets;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public sealed class NzbDownloadForm : Form
{
    #region Variable Definitions

    /// <summary>
    /// Replaced by each Connect call, and closed by the worker once the article has been read or
    /// when it stops early.
    /// </summary>
    private TcpClient client;
    private bool hasInternet = false;
    /// <summary>
    /// Set only when SSL is off; the SSL path talks through an SslStream over the client's stream
    /// instead.
    /// </summary>
    private NetworkStream networkStream;
    /// <summary>
    /// Created by Connect over whichever stream is in use; the worker sends ARTICLE through writer
    /// and reads the reply from reader's base stream.
    /// </summary>
    private StreamReader reader;
    private StreamWriter writer;
    private ServerListboxItem[] servers;
    /// <summary>
    /// The reason shown to the user when Connect returns false; set by the certificate callback or
    /// by the step in Connect that failed.
    /// </summary>
    private string failMessage = string.Empty;
    /// <summary>
    /// Overwritten from the selected server's item on every download click, before the worker
    /// thread that reads it starts.
    /// </summary>
    private ServerSettings settings = new ServerSettings();
    /// <summary>
    /// Path where the decoded segment is written and then read back by NzbDownload; each run
    /// overwrites it.
    /// </summary>
    private string temporaryNZB = string.Empty;
    /// <summary>
    /// Set by the Stop button and reset on each download click. It is polled after the server
    /// greeting, after login and after the article is read, so a stop during decoding or NZB
    /// processing has no effect.
    /// </summary>
    private bool _stopDownload = false;
    /// <summary>
    /// Set by the NzbDownload log handler; if processing then throws, it decides which message the
    /// generic catch shows.
    /// </summary>
    private bool _skipDownload = false;
    /// <summary>
    /// The checked list item, captured on the UI thread; its Tag holds the NzbFileInfo that the
    /// worker downloads.
    /// </summary>
    private ListViewItem _downloadItem = null;

    private IContainer components;
    private GroupBox serverGroupBox;
    private ComboBox selectServerComboBox;
    private Label selectServerLabel;
    private GroupBox filesGroupBox;
    private Label instructionsLabel;
    private GroupBox actionsGroupBox;
    private Button closeDialog;
    private Button downloadNZB;
    private Button selectAll;
    private PictureBox serverPictureBox;
    private ListView nzbFileSelect;
    private ProgressBar defaultProgressBar;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel;
    private ColumnHeader fileColumnHeader;
    private ToolTip toolTip;

    #endregion Variable Definitions

    /// <summary>
    /// Shows the given servers in the combo box and preselects the first one; with an empty array
    /// nothing is selected.
    /// </summary>
    public NzbDownloadForm(ServerListboxItem[] servers)
    {
        this.servers = servers;
        this.InitializeComponent();
        // Later writes to this path need the NZBcc folder under application data to exist; this
        // constructor does not create it.
        this.temporaryNZB = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\NZBcc\tmp.nzb";
        this.selectServerComboBox.Items.AddRange(this.servers);
        if (this.servers.Length > 0)
        {
            this.selectServerComboBox.SelectedIndex = 0;
        }
    }

    #region Events

    /// <summary>
    /// Only the first dropped file is read. The list is cleared before parsing, so an invalid NZB
    /// leaves the list empty after the error message.
    /// </summary>
    private void nzbFileDrop_DragDrop(object sender, DragEventArgs e)
    {
        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
        if (files.Length > 0)
        {
            string file = files[0];
            this.nzbFileSelect.Items.Clear();
            List<NzbFileInfo> entries = NzbParser.ParseNzb(file);
            if (entries == null || entries.Count == 0)
            {
                MessageBox.Show("This NZB is invalid and will not be processed.", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (NzbFileInfo entry in entries)
            {
                string subject = entry.FileName;
                // Shows the first double-quoted part of the entry name when there is one; for
                // example 'x "movie.mkv" yEnc (1/50)' gives movie.mkv. Otherwise the full name is
                // kept.
                Match m = Regex.Match(subject, @"\""(.*?)\""");
                if (m.Success)
                {
                    subject = m.Groups[1].Value;
                }
                ListViewItem li = new ListViewItem(entry.FileName);
                // Name is what selectAll_Click tests for the .mkv ending, and Tag carries the
                // parsed entry to the download worker.
                li.Name = subject;
                li.Text = subject;
                li.Tag = entry;
                li.SubItems.Add(subject);
                this.nzbFileSelect.Items.Add(li);
            }
            this.nzbFileSelect.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
        }
    }

    /// <summary>
    /// Accepts only file drops; any other data is refused.
    /// </summary>
    private void nzbFileDrop_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.All;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Runs on the UI thread: it marks the form busy, copies the server settings and the checked
    /// item into fields, then starts the worker so the network calls don't block the form.
    /// </summary>
    private void downloadNZB_Click(object sender, EventArgs e)
    {
        this.BeginBusy();
        ServerListboxItem serverItem = (ServerListboxItem)this.selectServerComboBox.SelectedItem;
        this.settings = serverItem.Settings;
        // With nothing checked, the busy state is undone and no thread starts.
        if (this.nzbFileSelect.CheckedItems.Count == 0)
        {
            MessageBox.Show("Check a file to download.", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.Invoke((Action)delegate { this.EndBusy(); });
            return;
        }
        // Only the first checked item is used; nzbFileSelect_ItemChecked keeps at most one item
        // checked.
        _downloadItem = this.nzbFileSelect.CheckedItems[0];
        this._stopDownload = false;


        Thread thread = new Thread(new ThreadStart(this.DownloadFirstSegment));
        thread.Start();
    }

    /// <summary>
    /// Worker thread body. The early returns after a stop, an empty segment list or a non-220 reply
    /// call EndBusy themselves, while success, a failed connection and errors caught by the outer
    /// handler reach the EndBusy at the end.
    /// </summary>
    private void DownloadFirstSegment()
    {
        NzbFileInfo entry = null;
        if (_downloadItem != null)
        {
            entry = (NzbFileInfo)_downloadItem.Tag;
        }

        // Connect leaves reader and writer open and logged in; when it returns false, failMessage
        // holds the reason shown in the else branch.
        if (this.Connect())
        {
            try
            {
                if (this._stopDownload)
                {
                    this.client.Close();
                    this.Invoke((Action)delegate { this.EndBusy(); });
                    return;
                }
            }
            catch (Exception) { return; }


            try
            {
                if (entry.Segments.Count == 0)
                {
                    MessageBox.Show("This NZB is invalid and will not be processed.", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Invoke((Action)delegate { this.EndBusy(); });
                    return;
                }

                //begin the download
                this.Invoke((Action)delegate { this.SetStatus("Downloading the first segment..."); });

                // Only the first segment is fetched; its message id is sent in angle brackets with
                // CR and LF removed.
                SyncNodeState segment = entry.Segments[0];

                // Send the message, wait for the response.
                writer.WriteLine("ARTICLE <" + stripLineBreaks(segment.MessageId) + ">");
                writer.Flush();
                // The reply line is read through the same reader as the article that follows it, so
                // that no byte of the article is left behind in the StreamReader's buffer.
                BinaryReader br = new BinaryReader(reader.BaseStream);
                StringBuilder replyLine = new StringBuilder();
                // Reads the status line byte by byte up to LF; the CR stays in response but
                // doesn't affect the prefix test.
                for (byte b = br.ReadByte(); b != '\n'; b = br.ReadByte())
                {
                    replyLine.Append((char)b);
                }
                String response = replyLine.ToString();

                // In NNTP, 220 means the full article follows; any other code ends the run here.
                if (!response.StartsWith("220"))
                {
                    MessageBox.Show("Segment not found. Either your backbone doesn't have it or you don't have parchives for this file. We're going to exit in gracefully.", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.client.Close();
                    this.Invoke((Action)delegate { this.EndBusy(); });
                    return;
                }
                int bytesToRead = 0;
                // Reads at most 40 KiB: a 750000-byte segment reads 40960 bytes, and a 30000-byte
                // one reads all 30000.
                int bigChunk = 1024 * 40;
                if (segment.ByteCount > bigChunk)
                {
                    bytesToRead = bigChunk;
                }
                else
                {
                    bytesToRead = (int)segment.ByteCount;
                }

                // Returns only the bytes after the =ybegin line, or null when no blank line or no
                // =ybegin line falls within the bytes read.
                byte[] data = this.readNntpMessage(br, bytesToRead);

                try
                {
                    if (this._stopDownload)
                    {
                        this.client.Close();
                        this.Invoke((Action)delegate { this.EndBusy(); });
                        return;
                    }
                }
                catch (Exception) { return; }

                this.Invoke((Action)delegate { this.SetStatus("Decoding segment..."); });

                byte[] yencBytes = UuDecode.yDecode(data);

                // The decoded bytes are written whole to temporaryNZB, replacing any earlier file,
                // because NzbDownload reads its input from a path.
                BinaryWriter realFile = new BinaryWriter(new FileStream(this.temporaryNZB, FileMode.Create));
                realFile.Write(yencBytes);
                realFile.Close();
                try
                {
                    this.Invoke((Action)delegate { this.SetStatus("Closing connection to the server and processing the NZB..."); });
                    // The server connection is no longer needed once the segment is on disk, so it
                    // is closed before NZB processing begins.
                    client.Close();
                }
                catch (Exception) { }

                NzbDownload downloader = null;

                try
                {
                    this.Invoke((Action)delegate { this.SetStatus("Processing NZB..."); });

                    // NzbDownload loads the decoded segment from the temporary file; its log event
                    // sets _skipDownload, which the generic catch below reads.
                    downloader = new NzbDownload(this.temporaryNZB);
                    this._skipDownload = false;
                    downloader.Verbose = NzbDownload.Verbosity.Low;
                    downloader.LogMessages += new MessageEventHandler(downloader_LogMessages);
                    downloader.ProcessQueue();
                    try
                    {
                        // Any existing decoded.nzb is removed first; a failed delete is ignored
                        // and OutputFile then writes to the path anyway.
                        File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\NZBcc\decoded.nzb");
                    }
                    catch (Exception) { }
                    downloader.OutputFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\NZBcc\decoded.nzb");
                    downloader.Close();
                    MessageBox.Show("Your new nzb has been created. It has been named \"decoded.nzb\".", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (IOException ioe)
                {
                    // The text of the IOException message decides between the parity message and
                    // showing the raw message.
                    if (ioe.Message.Contains("Missing Parity Set"))
                    {
                        this.Invoke((Action)delegate { this.EndBusy(); });
                        MessageBox.Show("There isn't enough parchives to repair this file, it can't be reconstructed. Sorry :(", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(ioe.Message, "Unknown error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception e)
                {
                    if (this._skipDownload)
                    {
                        MessageBox.Show("The latest article was dumped to your desktop.", "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(e.Message);
                    }
                }
                finally
                {
                    try
                    {
                        // Runs on every path. On success the downloader was already closed above,
                        // and the exceptions from this second call, or from a null downloader when
                        // the constructor threw, are swallowed.
                        downloader.Close();
                    }
                    catch (Exception) { }
                }


                client.Close();
            }
            catch (Exception xe)
            {
                MessageBox.Show(xe.Message);
            }
        }
        else
        {
            this.Invoke((Action)delegate { this.SetStatus("Could not connect to the server."); });
            MessageBox.Show(failMessage, "NzbChanger", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Restores the controls after success, after a failed connection, or after an exception
        // caught by the outer handler.
        this.Invoke((Action)delegate { this.EndBusy(); });
    }

    /// <summary>
    /// Reads a fixed number of bytes from the article stream and returns the part after the yEnc
    /// start line. The first pass walks CRLF-terminated header lines up to the blank line; the
    /// second skips body lines until one contains =ybegin. For 'Subject: x\r\n\r\n=ybegin
    /// line=128\r\nDATA' it returns the four bytes of DATA. ReadBytes returns fewer bytes than
    /// asked only if the stream ends.
    /// </summary>
    private byte[] readNntpMessage(BinaryReader br, int totalBytesToRead)
    {
        //cycle through and delete the fluff we don't want
        byte[] data = br.ReadBytes(totalBytesToRead);
        StringBuilder sb = new StringBuilder(512);
        bool processingHeader = false;
        // Collects header lines with a colon after the first character. The line is split on every
        // colon, so only the text up to a second colon is kept ('Path: a:b' stores ' a'), and a
        // repeated header keeps its first value.
        Dictionary<string, string> headers = new Dictionary<string, string>(64);

        int pos = 0;

        while (pos < data.Length && !processingHeader)
        {
            sb.Clear();
            bool messageComplete = false;
            do
            {
                if (data[pos] != '\r')
                {
                    sb.Append((char)data[pos]);
                    pos++;
                    continue;
                }
                // After a CR the next byte must be LF to finish a line; the pos++ at the end of
                // the loop then steps past that LF.
                pos++;
                if (pos < data.Length && data[pos] == '\n')
                {
                    string line = sb.ToString();
                    int i = line.IndexOf(':');
                    if (i > 0)
                    {
                        string[] hd = line.Split(':');
                        if (!headers.ContainsKey(hd[0]))
                        {
                            headers.Add(hd[0], hd[1]);
                        }
                    }
                    else if (line == string.Empty)
                    {
                        // A blank line ends the headers; pos moves past its LF so the body scan
                        // starts on the next line.
                        messageComplete = true;
                        processingHeader = true;
                        pos += 1;
                        break;
                    }
                    sb.Clear();
                }
                pos++;
            } while (!messageComplete && pos < data.Length);
        }

        if (processingHeader)
        {
            processingHeader = false;
            while (pos < data.Length && !processingHeader)
            {
                sb.Clear();
                bool messageComplete = false;
                do
                {
                    if (data[pos] != '\r')
                    {
                        sb.Append((char)data[pos]);
                        pos++;
                        continue;
                    }
                    pos++;
                    if (pos < data.Length && data[pos] == '\n')
                    {
                        messageComplete = true;
                        string line = sb.ToString();
                        // The body scan keeps no lines; it only looks for the first line
                        // containing =ybegin, and the bytes after that line's LF are the encoded
                        // data.
                        if (line.Contains("=ybegin"))
                        {
                            processingHeader = true;
                            pos += 1;
                            break; //this means that the rest of the message is encoded yenc
                        }
                    }
                    pos++;
                } while (!messageComplete && pos < data.Length);
            }


            if (processingHeader)
            {
                byte[] yencData = new byte[data.Length - pos];
                System.Buffer.BlockCopy(data, pos, yencData, 0, yencData.Length);
                return yencData;
            }
            return null;


        }
        return null;
    }

    /// <summary>
    /// Any log message from NzbDownload sets the flag; the message contents are not read.
    /// </summary>
    void downloader_LogMessages(object sender, RequestOptions e)
    {
        this._skipDownload = true;
    }

    /// <summary>
    /// Unchecks every item, then checks the .mkv item whose name sorts first; for b.mkv, a.mkv and
    /// c.nfo it checks a.mkv. SortedList.Add throws ArgumentException if two items share a name.
    /// </summary>
    private void selectAll_Click(object sender, EventArgs e)
    {
        SortedList<string, ListViewItem> videoFiles = new SortedList<string, ListViewItem>(50);
        foreach (ListViewItem li in this.nzbFileSelect.Items)
        {
            li.Checked = false;
            if (li.Name.EndsWith(".mkv"))
            {
                videoFiles.Add(li.Name, li);
            }
        }
        if (videoFiles.Count >= 1)
        {
            var firstVideo = videoFiles.First();
            firstVideo.Value.Checked = true;
            this.SetStatus("Added \"" + firstVideo.Key);
        }
        else
        {
            this.SetStatus("Cannot find any valid .mkv file in the drop/search");
        }

    }

    /// <summary>
    /// Only raises the flag; the worker notices it at its next check, and a connect or article read
    /// already in progress is not interrupted.
    /// </summary>
    private void stopDownload_Click(object sender, EventArgs e)
    {
        this._stopDownload = true;
    }

    private void nzbFileSelect_KeyUp(object sender, KeyEventArgs e)
    {
    }


    /// <summary>
    /// Keeps at most one item checked: checking one unchecks the rest, and the events raised by
    /// those unchecks do nothing because their items are no longer checked.
    /// </summary>
    private void nzbFileSelect_ItemChecked(object sender, ItemCheckedEventArgs e)
    {

        ListViewItem c = e.Item;
        if (c.Checked)
        {
            foreach (ListViewItem li in this.nzbFileSelect.CheckedItems)
            {
                if (c != li)
                {
                    li.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// Accepts the server certificate only when there are no policy errors; otherwise it stores the
    /// error flags in failMessage.
    /// </summary>
    private bool certificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        if (sslPolicyErrors == SslPolicyErrors.None)
        {
            return true;
        }
        else
        {
            this.failMessage = String.Format("Server Certificate Validation Error:  {0}", sslPolicyErrors);
            return false;
        }
    }

    #endregion Events

    /// <summary>
    /// Removes CR and LF so a setting can't end a command line and start another; for example
    /// 'a\r\nQUIT' becomes 'aQUIT'. Null is returned unchanged.
    /// </summary>
    private static string stripLineBreaks(string value)
    {
        return value == null ? value : value.Replace("\r", string.Empty).Replace("\n", string.Empty);
    }

    /// <summary>
    /// Opens the connection from settings, builds reader and writer over the SSL or plain stream,
    /// then checks the greeting and logs in. Returns true only after a 281 reply to the password.
    /// It returns false on a stop request or on any failed step; failed steps set failMessage, and
    /// any exception sets it to 'No Internet Connection'.
    /// </summary>
    public bool Connect()
    {
        try
        {
            String response = string.Empty;
            //Connect to the server
            this.client = new TcpClient();

            this.Invoke((Action)delegate { this.SetStatus("Connecting to the server..."); });

            client.Connect(this.settings.hostName, this.settings.portNumber);

            if (client.Connected)
            {
                if (this.settings.useSSL)
                {
                    this.Invoke((Action)delegate { this.SetStatus("Logging in securely..."); });

                    SslStream sslStream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(this.certificateValidation), null);

                    // The server name must match the name on the server certificate. No redirection
                    // here!
                    try
                    {
                        sslStream.AuthenticateAsClient(this.settings.hostName);
                    }
                    catch (System.Security.Authentication.AuthenticationException)
                    {
                    }

                    reader = new StreamReader(sslStream, Encoding.Default);
                    writer = new StreamWriter(sslStream);
                }
                else
                {
                    networkStream = client.GetStream();
                    reader = new StreamReader(networkStream, Encoding.Default);
                    writer = new StreamWriter(networkStream);
                }


                String status = reader.ReadLine();

                try
                {
                    if (this._stopDownload)
                    {
                        this.client.Close();
                        return false;
                    }
                }
                catch (Exception) { }

                this.Invoke((Action)delegate { this.SetStatus("Authenication sent to the server, please wait for page load..."); });
                // Only a 200 greeting is accepted; any other code, including 201, ends here with
                // failMessage set.
                switch (status.Substring(0, 3))
                {
                    case "200":
                        break;

                    default:
                        this.failMessage = "Authenication problem: " + status;
                        this.hasInternet = false;
                        this.client.Close();
                        return false;
                }
                //message/response
                writer.WriteLine("AUTHINFO USER " + stripLineBreaks(this.settings.username));
                writer.Flush();
                response = reader.ReadLine();

                // 381 means the server wants a password next; 281 below means the login was
                // accepted.
                if (!response.StartsWith("381"))
                {
                    this.failMessage = "Authenication problem: " + response;
                    hasInternet = false;
                    this.client.Close();
                    return false;
                }

                //message/response
                writer.WriteLine("AUTHINFO PASS " + stripLineBreaks(this.settings.password));
                writer.Flush();
                response = reader.ReadLine();

                if (!response.StartsWith("281"))
                {
                    this.failMessage = "Authenication problem: " + response;
                    // On a rejected password, QUIT is sent before the streams are closed, and
                    // errors from closing are ignored.
                    writer.WriteLine("QUIT");
                    writer.Flush();
                    try
                    {
                        reader.Close();
                        networkStream.Close();
                    }
                    catch (Exception) { }

                    this.hasInternet = false;
                    return false;
                }

                this.hasInternet = true;
            }
            else
            {
                this.failMessage = "Connection failed!";
                hasInternet = false;
                return false;
            }
            return true;
        }
        catch (Exception)
        {
            this.hasInternet = false;
            this.failMessage = "No Internet Connection";
            return false;
        }
    }

    /// <summary>
    /// Writes to the status strip directly, so calls from the worker go through Invoke.
    /// </summary>
    public void SetStatus(string status)
    {
        this.statusLabel.Text = status;
    }

    #region AppGui

    #region Disable/Enable

    /// <summary>
    /// Disables the Download and Select Video File buttons while work runs but keeps the Stop
    /// button enabled, and switches the bar to marquee.
    /// </summary>
    public void BeginBusy()
    {
        this.closeDialog.Enabled = true;
        this.downloadNZB.Enabled = false;
        this.selectAll.Enabled = false;
        this.SetStatus("Please wait...");
        this.defaultProgressBar.MarqueeAnimationSpeed = 10;
        this.defaultProgressBar.Style = ProgressBarStyle.Marquee;
    }

    /// <summary>
    /// Undoes BeginBusy: re-enables the buttons, clears the status and returns the bar to block
    /// style.
    /// </summary>
    public void EndBusy()
    {
        this.closeDialog.Enabled = true;
        this.downloadNZB.Enabled = true;
        this.selectAll.Enabled = true;
        this.SetStatus(string.Empty);
        this.defaultProgressBar.MarqueeAnimationSpeed = 5;
        this.defaultProgressBar.Style = ProgressBarStyle.Blocks;
    }

    #endregion Disable/Enable
    #endregion AppGui

    /// <summary>
    /// Disposes the designer components, including the tooltip, before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the dialog's controls. The list accepts file drops, shows checkboxes, sorts ascending
    /// and routes DragEnter, DragDrop and ItemChecked to the handlers above; the Stop button, named
    /// closeDialog, calls stopDownload_Click.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(NzbDownloadForm));
        this.serverGroupBox = new GroupBox();
        this.serverPictureBox = new PictureBox();
        this.selectServerComboBox = new ComboBox();
        this.selectServerLabel = new Label();
        this.filesGroupBox = new GroupBox();
        this.nzbFileSelect = new ListView();
        this.fileColumnHeader = new ColumnHeader();
        this.instructionsLabel = new Label();
        this.actionsGroupBox = new GroupBox();
        this.closeDialog = new Button();
        this.downloadNZB = new Button();
        this.selectAll = new Button();
        this.defaultProgressBar = new ProgressBar();
        this.statusStrip = new StatusStrip();
        this.statusLabel = new ToolStripStatusLabel();
        this.toolTip = new ToolTip(this.components);
        this.serverGroupBox.SuspendLayout();
        ((ISupportInitialize)this.serverPictureBox).BeginInit();
        this.filesGroupBox.SuspendLayout();
        this.actionsGroupBox.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.SuspendLayout();
        //
        // serverGroupBox
        //
        this.serverGroupBox.Controls.Add(this.serverPictureBox);
        this.serverGroupBox.Controls.Add(this.selectServerComboBox);
        this.serverGroupBox.Controls.Add(this.selectServerLabel);
        this.serverGroupBox.Location = new Point(12, 12);
        this.serverGroupBox.Name = "serverGroupBox";
        this.serverGroupBox.Size = new Size(504, 63);
        this.serverGroupBox.TabIndex = 0;
        this.serverGroupBox.TabStop = false;
        this.serverGroupBox.Text = "Server";
        //
        // serverPictureBox
        //
        this.serverPictureBox.Image = LocalizedResources.GetImageResource09();
        this.serverPictureBox.Location = new Point(450, 10);
        this.serverPictureBox.Name = "serverPictureBox";
        this.serverPictureBox.Size = new Size(48, 48);
        this.serverPictureBox.TabIndex = 2;
        this.serverPictureBox.TabStop = false;
        //
        // selectServerComboBox
        //
        this.selectServerComboBox.FormattingEnabled = true;
        this.selectServerComboBox.Location = new Point(277, 26);
        this.selectServerComboBox.Name = "selectServerComboBox";
        this.selectServerComboBox.Size = new Size(167, 21);
        this.selectServerComboBox.TabIndex = 1;
        this.toolTip.SetToolTip(this.selectServerComboBox, "The news server the segment is downloaded from.");
        //
        // selectServerLabel
        //
        this.selectServerLabel.AutoSize = true;
        this.selectServerLabel.Location = new Point(6, 29);
        this.selectServerLabel.Name = "selectServerLabel";
        this.selectServerLabel.Size = new Size(262, 13);
        this.selectServerLabel.TabIndex = 0;
        this.selectServerLabel.Text = "Select the news server to download the segment from:";
        //
        // filesGroupBox
        //
        this.filesGroupBox.Controls.Add(this.nzbFileSelect);
        this.filesGroupBox.Controls.Add(this.instructionsLabel);
        this.filesGroupBox.Location = new Point(12, 81);
        this.filesGroupBox.Name = "filesGroupBox";
        this.filesGroupBox.Size = new Size(504, 344);
        this.filesGroupBox.TabIndex = 1;
        this.filesGroupBox.TabStop = false;
        this.filesGroupBox.Text = "NZB Files";
        //
        // nzbFileSelect
        //
        this.nzbFileSelect.Activation = ItemActivation.OneClick;
        this.nzbFileSelect.AllowDrop = true;
        this.nzbFileSelect.CheckBoxes = true;
        this.nzbFileSelect.Columns.AddRange(new ColumnHeader[] { this.fileColumnHeader });
        this.nzbFileSelect.FullRowSelect = true;
        this.nzbFileSelect.GridLines = true;
        this.nzbFileSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.nzbFileSelect.LabelWrap = false;
        this.nzbFileSelect.Location = new Point(6, 61);
        this.nzbFileSelect.MultiSelect = false;
        this.nzbFileSelect.Name = "nzbFileSelect";
        this.nzbFileSelect.ShowGroups = false;
        this.nzbFileSelect.Size = new Size(489, 277);
        this.nzbFileSelect.Sorting = SortOrder.Ascending;
        this.nzbFileSelect.TabIndex = 3;
        this.toolTip.SetToolTip(this.nzbFileSelect, "Drop an NZB file here.");
        this.nzbFileSelect.UseCompatibleStateImageBehavior = false;
        this.nzbFileSelect.View = View.Details;
        this.nzbFileSelect.ItemChecked += new ItemCheckedEventHandler(this.nzbFileSelect_ItemChecked);
        this.nzbFileSelect.DragDrop += new DragEventHandler(this.nzbFileDrop_DragDrop);
        this.nzbFileSelect.DragEnter += new DragEventHandler(this.nzbFileDrop_DragEnter);
        //
        // fileColumnHeader
        //
        this.fileColumnHeader.Text = "File";
        //
        // instructionsLabel
        //
        this.instructionsLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
        this.instructionsLabel.Location = new Point(6, 16);
        this.instructionsLabel.Name = "instructionsLabel";
        this.instructionsLabel.Size = new Size(492, 42);
        this.instructionsLabel.TabIndex = 2;
        this.instructionsLabel.Text = resources.GetString("instructionsLabel.Text");
        //
        // actionsGroupBox
        //
        this.actionsGroupBox.Controls.Add(this.closeDialog);
        this.actionsGroupBox.Controls.Add(this.downloadNZB);
        this.actionsGroupBox.Controls.Add(this.selectAll);
        this.actionsGroupBox.Location = new Point(12, 431);
        this.actionsGroupBox.Name = "actionsGroupBox";
        this.actionsGroupBox.Size = new Size(504, 49);
        this.actionsGroupBox.TabIndex = 2;
        this.actionsGroupBox.TabStop = false;
        this.actionsGroupBox.Text = "Actions";
        //
        // closeDialog
        //
        this.closeDialog.Location = new Point(420, 19);
        this.closeDialog.Name = "closeDialog";
        this.closeDialog.Size = new Size(75, 23);
        this.closeDialog.TabIndex = 2;
        this.closeDialog.Text = "Stop";
        this.toolTip.SetToolTip(this.closeDialog, "Stop the download.");
        this.closeDialog.UseVisualStyleBackColor = true;
        this.closeDialog.Click += new EventHandler(this.stopDownload_Click);
        //
        // downloadNZB
        //
        this.downloadNZB.Image = LocalizedResources.GetImageResource06();
        this.downloadNZB.ImageAlign = ContentAlignment.MiddleLeft;
        this.downloadNZB.Location = new Point(147, 19);
        this.downloadNZB.Name = "downloadNZB";
        this.downloadNZB.Size = new Size(121, 23);
        this.downloadNZB.TabIndex = 1;
        this.downloadNZB.Text = "Download NZB";
        this.toolTip.SetToolTip(this.downloadNZB, "Download the first segment and build a new NZB.");
        this.downloadNZB.UseVisualStyleBackColor = true;
        this.downloadNZB.Click += new EventHandler(this.downloadNZB_Click);
        //
        // selectAll
        //
        this.selectAll.Image = LocalizedResources.GetImageResource21();
        this.selectAll.ImageAlign = ContentAlignment.MiddleLeft;
        this.selectAll.Location = new Point(9, 19);
        this.selectAll.Name = "selectAll";
        this.selectAll.Size = new Size(132, 23);
        this.selectAll.TabIndex = 0;
        this.selectAll.Text = "Select Video File";
        this.toolTip.SetToolTip(this.selectAll, "Select the first .mkv file in the list.");
        this.selectAll.UseVisualStyleBackColor = true;
        this.selectAll.Click += new EventHandler(this.selectAll_Click);
        //
        // defaultProgressBar
        //
        this.defaultProgressBar.Location = new Point(12, 486);
        this.defaultProgressBar.Name = "defaultProgressBar";
        this.defaultProgressBar.Size = new Size(504, 13);
        this.defaultProgressBar.TabIndex = 3;
        //
        // statusStrip
        //
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel });
        this.statusStrip.Location = new Point(0, 513);
        this.statusStrip.Name = "statusStrip";
        this.statusStrip.Size = new Size(528, 22);
        this.statusStrip.TabIndex = 4;
        this.statusStrip.Text = "statusStrip";
        //
        // statusLabel
        //
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Overflow = ToolStripItemOverflow.Always;
        this.statusLabel.Size = new Size(0, 17);
        this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // NzbDownloadForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.ClientSize = new Size(528, 535);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.defaultProgressBar);
        this.Controls.Add(this.actionsGroupBox);
        this.Controls.Add(this.filesGroupBox);
        this.Controls.Add(this.serverGroupBox);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NzbDownloadForm";
        this.Text = "Download NZB";
        this.serverGroupBox.ResumeLayout(false);
        this.serverGroupBox.PerformLayout();
        ((ISupportInitialize)this.serverPictureBox).EndInit();
        this.filesGroupBox.ResumeLayout(false);
        this.actionsGroupBox.ResumeLayout(false);
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
