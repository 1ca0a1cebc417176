/*
 * Main window that lists NZB files in a grid and checks the segments of one listed file at a time,
 * using a pool of download workers that each run on their own thread. A start click lets nextItem
 * pick row CurrentlyProcessing, and loadCurrentFile resets the display and runs loadNzbFile on a
 * background thread, which parses the file into MasterNzbFileList and MasterQueue. ShowFileSummary
 * then fills the tree and calls performWork, which starts up to MaxConnections workers, each
 * taking one queued file. Worker events are marshalled to the form thread with Invoke;
 * fileCompleted hands the next queued file to the worker that finished, and checkAvailability
 * counts checked files. When every file is checked, FinalizeResults builds the statistics, stores
 * them on the row's BatchItem and moves on to the next row or ends the batch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Main window for the program
/// </summary>
public sealed partial class MainForm2 : Form	{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="inputFilename">Optional filename (via command line)</param>
	public MainForm2(string inputFilename)		{
		// The path is stored before InitializeComponent runs; form1_Shown later reads it to decide
		// whether to preload.
		PreloadFile = inputFilename;
		InitializeComponent();
	}

	/// <summary>
	/// Constructor
	/// </summary>
	public MainForm2()		{
		InitializeComponent();
	}

	#region Private Variable Declarations
	/// <summary>
	/// Parsed files of the current NZB, in parse order; loadNzbFile replaces it on every parse, and
	/// the tree nodes, progress maximum and final statistics are all built from it.
	/// </summary>
	private List<NzbFileInfo> MasterNzbFileList			= new List<NzbFileInfo>(1);
	/// <summary>
	/// Files not yet handed to a worker; rebuilt from MasterNzbFileList by loadNzbFile and
	/// performWork, drained by performWork and by fileCompleted under a lock.
	/// </summary>
	private Queue<NzbFileInfo> MasterQueue				= new Queue<NzbFileInfo>();
	private Queue<SyncNodeState> ConnectionQueue		= new Queue<SyncNodeState>(10000);
	/// <summary>
	/// Set by performWork and cleared by checkAvailability once every file is checked; while false,
	/// checkAvailability does nothing.
	/// </summary>
	private bool IsRunning								= false;
	private ProcessState WindowStatus;
	/// <summary>
	/// Reset and started in performWork and stopped when the last file is checked; its elapsed time
	/// goes into the status label.
	/// </summary>
	private Stopwatch RunStopwatch						= new Stopwatch();
	private ServerListForm settingsWindow				= new ServerListForm();
	/// <summary>
	/// Index of the grid row being checked; FinalizeResults advances it after each file and sets it
	/// back to 0 after the last row.
	/// </summary>
	private int CurrentlyProcessing						= 0;
	/// <summary>
	/// Holds one BatchItem per row added; the same object is the row's Tag, which is where
	/// FinalizeResults stores its statistics.
	/// </summary>
	private List<BatchItem> NzbListValues				= new List<BatchItem>(5);
	private List<DownloadWorker> Connections;
	/// <summary>
	/// Lock taken by checkAvailability so that two completion callbacks cannot update the progress
	/// and finish the run at the same time.
	/// </summary>
	private object StatusLocker							= new object();
	private string PreloadFile							= string.Empty;

	#endregion

	#region Control Event Handlers
	private void openButton_Click(object sender, EventArgs e)		{
		// Each selected file becomes one grid row whose Tag is its BatchItem; the cell values
		// follow the column order: status image, name, state, completion 0 and the hidden
		// directory.
		openFileDialog.Filter = StringResolver.ResolveString(838242177);

		if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)			{
			string[] Filenames = openFileDialog.FileNames;
			BatchItem FileData = null;
			foreach (string fname in Filenames)
			{
				FileData = new BatchItem();
				FileData.SetFilename(fname);
				NzbListValues.Add(FileData);
				FileInfo fi = new FileInfo(fname);
				var newRow = new DataGridViewRow
					{
						Tag = FileData
					};	
				
				newRow.CreateCells(rowListGrid,
								   ResultImages.Images[StringResolver.ResolveString(838242196)],
								   fi.Name,
								   StringResolver.ResolveString(838242215),
								   0, // Completion
								   fi.DirectoryName); // Directory Name
				
				rowListGrid.Rows.Add(newRow);
				// The row keeps only the name and directory strings, so the FileInfo is not needed
				// after this point.
				fi = null; // Explicitly remove
			}
			mainTabs.SelectedTab = rowListTab;
			startButton.Enabled = true;
		}
	}
	
	/// <summary>
	/// Clears the summary, turns both progress bars to marquee and empties MasterQueue before the
	/// parse thread starts, so no stale files are handed out while parsing runs.
	/// </summary>
	private void loadCurrentFile() {
		// Reset some settings.
		this.statusLabel.Text = string.Empty;
		this.startButton.Enabled = false;
		this.stopButton.Enabled = false;
		this.qualityProgressBar.Style = ProgressBarStyle.Marquee;
		this.articleProgressBar.Style = ProgressBarStyle.Marquee;
		this.currentFileTextBox.Text = StringResolver.ResolveString(838242227);
		this.qualityProgressBar.Value = 0;

		this.MasterQueue.Clear();			
		this.startParseThread();
	}

	/// <summary>
	/// Writes two NZB outputs from the parsed list, both named after the open file's base name plus
	/// a resolved suffix plus its extension, for example base "a" from "a.nzb". The export with
	/// flag false goes to the destination folder and the one with flag true goes to the source
	/// folder, or to the input's own directory when that setting is blank.
	/// </summary>
	private void writeRewrittenNzbs(List<NzbFileInfo> filedef) {
		try {
			NzbWriter npwriter = new NzbWriter();
			string filename = openFileDialog.FileName;
			FileInfo fi = new FileInfo(filename);
			string strippedPath;
			// A directory separator is inserted between directory and name only when the directory
			// does not already end with the resolved string.
			if (!fi.DirectoryName.EndsWith(StringResolver.ResolveString(838242390)))
			{
				strippedPath = Path.DirectorySeparatorChar.ToString();
			}
			else
			{
				strippedPath = string.Empty;
			}
			if ( settingsWindow.destinationTextBox.Text.Length == 0 ) {
				filename = fi.DirectoryName + strippedPath + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + StringResolver.ResolveString(838242398) + fi.Extension;
			} else {
				filename = settingsWindow.destinationTextBox.Text + Path.DirectorySeparatorChar + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + StringResolver.ResolveString(838242398) + fi.Extension;
			}
			npwriter.ExportQueueToXml(filedef, false, filename);

			filename = openFileDialog.FileName;
			if ( settingsWindow.sourceTextBox.Text.Length == 0 ) {
				filename = fi.DirectoryName + strippedPath + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + StringResolver.ResolveString(838242409) + fi.Extension;
			} else {
				filename = settingsWindow.sourceTextBox.Text + Path.DirectorySeparatorChar + fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + StringResolver.ResolveString(838242409) + fi.Extension;
			}
			npwriter.ExportQueueToXml(filedef, true, filename);
			
		} catch (Exception ex) {
			// Any failure while building the paths or exporting is shown in a message box and is
			// not passed on.
			MessageBox.Show(StringResolver.ResolveString(838242421) + ex.Message, StringResolver.ResolveString(838239021), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void startParseThread() {
		// Parsing runs on a new thread so the form stays responsive; loadNzbFile must marshal
		// every UI change back with Invoke.
		new Thread(new ThreadStart(loadNzbFile)).Start();
	}

	private void ShowFileSummary(int segmentCount, int fileCount, long totalBytes) {
		// One progress step per parsed file, because checkAvailability sets Value to the count of
		// checked files.
		qualityProgressBar.Maximum = MasterNzbFileList.Count;
		currentFileTextBox.Text = openFileDialog.FileName;
		fileCountTextBox.Text = fileCount.ToString();
		segmentCountTextBox.Text = segmentCount.ToString();
		string sizeText = string.Empty;
		// Picks a unit by size. For example, 5,242,880 bytes fails the first test, passes the
		// 1,048,576 test and is shown as 5,242,880 / 1,048,576 = 5. The first threshold is above
		// the 1024³ divisor, so a size of 1,100,000,000 bytes still lands in the second branch, at
		// about 1049.04.
		if (totalBytes >= 1262485504L) {
			sizeText = string.Format(StringResolver.ResolveString(838242311), totalBytes / 1073741824m);
		} else if (totalBytes >= 1048576L) {
			sizeText = string.Format(StringResolver.ResolveString(838242324), totalBytes / 1048576m);
		} else if (totalBytes >= 1024L) {
			sizeText = string.Format(StringResolver.ResolveString(838242345), totalBytes / 1024m);
		} else {
			sizeText = string.Format(StringResolver.ResolveString(838242366), totalBytes);
		}
		sizeTextBox.Text = sizeText;
		// The tree must exist before work starts, because performWork and the workers set images
		// on each file's Node.
		this.fillFileTree(MasterNzbFileList);
		qualityProgressBar.Style = ProgressBarStyle.Continuous;
		articleProgressBar.Style = ProgressBarStyle.Continuous;
		startButton.Enabled = true;
		WindowStatus = ProcessState.Loaded;
		// Checking starts automatically only when the grid holds at least one row, which
		// startButton_Click guarantees for the run it starts.
		if (rowListGrid.Rows.Count > 0) {
			performWork();
		}
	}

	private void aboutButton_Click(object sender, EventArgs e) {
		AboutForm aboutForm = new AboutForm();
		aboutForm.ShowDialog(this);
	}

	private void startButton_Click(object sender, EventArgs e) {
		// A download mode of None stops the run before any state is touched.
		if (settingsWindow.GetDownloadMode() == DownloadMode.None) {
			MessageBox.Show(this, StringResolver.ResolveString(838242508), StringResolver.ResolveString(838239021), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		this.status.Clear();
		// -1 clears the log tab's image; appendLog sets it again when an error entry arrives.
		this.logTab.ImageIndex = -1;
		status.ClearUndo();
		// When the grid is empty, the file shown in the text box is added as the only row, so
		// nextItem always has row 0 to start from.
		if (rowListGrid.Rows.Count == 0) {
			CurrentlyProcessing = 0;
			BatchItem FileData = new BatchItem();
			FileData.SetFilename(currentFileTextBox.Text);
			NzbListValues.Add(FileData);
			FileInfo fi = new FileInfo(FileData.GetFilename());
			var newRow = new DataGridViewRow
				{
					Tag = FileData
				};

			newRow.CreateCells(rowListGrid,
							   ResultImages.Images[StringResolver.ResolveString(838242196)],
							   fi.Name,
							   StringResolver.ResolveString(838242215),
							   0, // Completion
							   fi.DirectoryName); // Directory Name

			rowListGrid.Rows.Add(newRow);
			rowListGrid.Refresh();
		}
		openButton.Enabled = false;
		browseButton.Enabled = false;
		this.nextItem();
	}

	/// <summary>
	/// Method which selects an item from the list, and updates the open listing view
	/// </summary>
	private void nextItem() {
		// Does nothing once CurrentlyProcessing has passed the last row. Otherwise the row's
		// directory and name cells, read by resolved column names and joined with a resolved
		// string, become the file path for the dialog and the parse.
		if ( this.rowListGrid.Rows.Count > 0 && this.CurrentlyProcessing < this.rowListGrid.Rows.Count ) {
			DataGridViewRow row = rowListGrid.Rows[this.CurrentlyProcessing];
			
			this.currentFileTextBox.Text = row.Cells[ StringResolver.ResolveString(838242483) ].Value.ToString() + StringResolver.ResolveString(838242390) + row.Cells[ StringResolver.ResolveString(838242493) ].Value.ToString();
			this.openFileDialog.FileName = this.currentFileTextBox.Text;
			this.WindowStatus = ProcessState.Loading;
			this.loadCurrentFile();
		}
	}
	
	/// <summary>
	/// Starts up to MaxConnections workers, each on its own thread and each owning one dequeued
	/// file, and records them in Connections for stop, wait and disconnect.
	/// </summary>
	private void performWork() {
		articleProgressBar.Style = ProgressBarStyle.Marquee;
		qualityProgressBar.Value = 0;

		// A non-short-circuit OR: both sides are evaluated, and the block runs when the queue is
		// empty or a run is already marked active.
		if ((MasterQueue.Count == 0) | IsRunning) {			
			if ( this.currentFileTextBox.Text.Trim().Length == 0 ) {
				articleProgressBar.Style = ProgressBarStyle.Continuous;
				MessageBox.Show( StringResolver.ResolveString(838242638), StringResolver.ResolveString(838242678), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return;
			} else {
				MasterQueue.Clear();

				// Rebuilds the queue from the full list in parse order, so a rerun checks every
				// file again.
				MasterQueue = new Queue<NzbFileInfo>( this.MasterNzbFileList );

				this.qualityProgressBar.Value = 0;
				// Only files already marked checked are reset; they and their segments get their
				// flags cleared and their starting images back before the rerun.
				foreach ( NzbFileInfo nzbentry in this.MasterNzbFileList.Where( m => m.IsChecked ) )
				{
					nzbentry.IsChecked = false;
					
					SetNodeImage( nzbentry.Node, 0 );
					foreach ( SyncNodeState article in nzbentry.Segments ) {
						article.IsFound = false;
						article.IsChecked = false;
						SetNodeImage( article.Node, 7 );
					}
				}
			}
		}
		
		this.IsRunning = true;			
		statusLabel.Text = string.Empty;
		startButton.Enabled = false;
		
		// The list is rebuilt for each run, so Stop and FinalizeResults only see the workers of
		// the current run.
		this.Connections = new List<DownloadWorker>( settingsWindow.GetDefaultSettings().MaxConnections );
		this.RunStopwatch.Reset();
		this.RunStopwatch.Start();

		// The loop also stops when the queue runs out. For example, with MaxConnections 4 and 2
		// files, only 2 workers start.
		for (int i = 0; i < settingsWindow.GetDefaultSettings().MaxConnections && MasterQueue.Count > 0; i++) {
			ConnectWorker connectWorker = new ConnectWorker();
			connectWorker.owner = this;
			
			DownloadWorker con = new DownloadWorker();
			con.SetProtocolMode( this.settingsWindow.GetDownloadMode() );
			con.SetFile( this.MasterQueue.Dequeue() );
			con.SetServerSettings( this.settingsWindow.GetDefaultSettings() );
			con.SetServers( this.settingsWindow.GetServerItems() );
			con.SetRetryEnabled( this.settingsWindow.IsServerTraversal() );
			connectWorker.worker = con;

			// Prepare runs through Invoke on the form's thread before the worker's thread exists.
			this.Invoke( new Action( connectWorker.Prepare ) );
			
			// The handlers are attached before the thread starts, so no completion or segment
			// event can be missed.
			connectWorker.worker.AddFileChecked( new EventHandler( fileCompleted ) );
			connectWorker.worker.AddArticleChecked( new EventHandler( segmentChecked ) );
			connectWorker.worker.AddErrorOccurred( new EventHandler( logEntryReceived ) );
			ThreadStart start = new ThreadStart( connectWorker.worker.ProcessQueue );
			connectWorker.worker.GetFile().Node.ImageIndex = 12;
			connectWorker.worker.GetFile().Node.SelectedImageIndex = 12;
			new Thread( start ).Start();

			this.Connections.Add( connectWorker.worker );
		}
		
		stopButton.Enabled = true;
	}

	/// <summary>
	/// Exceptions from Invoke are discarded, so a log entry raised after the form is gone is
	/// dropped instead of reaching the worker thread.
	/// </summary>
	private void logEntryReceived(object sender, EventArgs e) {
		ProgressLogger logger = new ProgressLogger();
		logger.owner = this;
		logger.eventArgs = (FileSelectedEventArgs)e;
		try {
			this.Invoke( new Action( logger.Write ) );
		} catch (Exception) {}
	}

	private void logMessage(string message) {
	}

	private void appendLog(FileSelectedEventArgs args) {
		// Appends the entry's title and a resolved string to the log box and sets image 8 on the
		// log tab as a marker that new entries exist.
		this.status.AppendText(args.Title + StringResolver.ResolveString(838242563));
		this.logTab.ImageIndex = 8;
	}
		
	/// <summary>
	/// Builds one tree node per file with three children: its groups, a single placeholder that is
	/// stored as ServersNode, and one node per segment. Files and segments get back-references to
	/// their nodes, which later image updates go through.
	/// </summary>
	private void fillFileTree(List<NzbFileInfo> filedef) {
		fileTree.Nodes.Clear();
		// The old nodes are cleared before BeginUpdate, and all additions happen inside
		// BeginUpdate/EndUpdate so the tree repaints once.
		fileTree.BeginUpdate();
		TreeNode ParentNode, ServerNode, SubjectNode, ArticleNode, CnxnNode;
		foreach (NzbFileInfo ParentFile in filedef)
		{
			ParentNode = new TreeNode(ParentFile.FileName, 0, 0);
			ParentNode.Tag = ParentFile;
			ParentFile.Node = ParentNode;
			ServerNode = new TreeNode(StringResolver.ResolveString(838242571), 4, 4);
			SubjectNode = new TreeNode(StringResolver.ResolveString(838240283), 1, 1);
			ArticleNode = new TreeNode(StringResolver.ResolveString(838242582), 6, 6);
			ParentNode.Nodes.Add(ServerNode);
			ParentNode.Nodes.Add(SubjectNode);
			ParentNode.Nodes.Add(ArticleNode);
			
			foreach (string s in ParentFile.Groups)
			{
				ServerNode.Nodes.Add(new TreeNode(s, 5, 5));
			}
			TreeNode SubjectNode2 = new TreeNode(StringResolver.ResolveString(838242599), 1, 1);
			ParentFile.ServersNode = SubjectNode2;
			SubjectNode.Nodes.Add(SubjectNode2);
			
			foreach (SyncNodeState article in ParentFile.Segments)
			{
				CnxnNode = new TreeNode(article.MessageId, 7, 7);
				CnxnNode.Tag = article;
				article.Node = CnxnNode;
				ArticleNode.Nodes.Add(CnxnNode);
			}
			fileTree.Nodes.Add(ParentNode);
		}
		fileTree.EndUpdate();
	}

	private void segmentChecked(object obj, EventArgs e) {		
		ConnectionLogger logger = new ConnectionLogger();
		logger.owner = this;
		logger.eventArgs = (FileSelectedEventArgs)e;
		// Unlike logEntryReceived, a failing Invoke here is not caught and reaches the thread that
		// raised the event.
		this.Invoke( new Action( logger.Update ) );
	}

	private static void updateSegmentNode(FileSelectedEventArgs result) {
		// Found segments get image 10 and the others image 11; the selected image is kept in step
		// so selection doesn't change the icon.
		result.Segment.Node.ImageIndex = result.Segment.IsFound ? 10 : 11;
		result.Segment.Node.SelectedImageIndex = result.Segment.Node.ImageIndex;
	}
	
	/// <summary>
	/// Runs on the form thread for each completed file. It sets the progress to the number of
	/// checked files, writes the integer percentage into the current row (for example 3 of 8 gives
	/// 300 / 8 = 37), and when all are checked stops the run and finishes up.
	/// </summary>
	private void checkAvailability() {
		if ( !this.IsRunning )
			return;
		
		lock ( StatusLocker ) {
			IEnumerable<NzbFileInfo> finishedFiles = MasterNzbFileList.Where( m => m.IsChecked );
			qualityProgressBar.Value = finishedFiles.Count();
			int percentChecked = ( qualityProgressBar.Value * 100 / qualityProgressBar.Maximum );
			rowListGrid.Rows[ CurrentlyProcessing ].Cells[ StringResolver.ResolveString(838242756) ].Value = percentChecked;
			rowListGrid.Refresh();

			if (qualityProgressBar.Value == qualityProgressBar.Maximum) {
				this.articleProgressBar.Style = ProgressBarStyle.Continuous;
				RunStopwatch.Stop();
				IsRunning = false;
				statusLabel.Text = string.Format(StringResolver.ResolveString(838242773), RunStopwatch.Elapsed.TotalHours, RunStopwatch.Elapsed.TotalMinutes, RunStopwatch.Elapsed.TotalSeconds );
				
				bool AllThreadsStopped = false;
				// Waits at most 100 passes over Connections, sleeping 50 ms for each worker whose
				// current file is not yet checked; the loop ends when the flag, as left by the
				// last worker in a pass, is true.
				for ( int i = 0; !AllThreadsStopped && i < 100; i++ ) {
					foreach (DownloadWorker c in Connections) {
						AllThreadsStopped = c.GetFile().IsChecked;
						if (!AllThreadsStopped) {
							System.Threading.Thread.Yield();
							System.Threading.Thread.Sleep( 50 );
						}
					}
				}

				// FinalizeResults runs before SetReadyState, so SetReadyState's button and
				// progress values are the ones left in place.
				this.Invoke( new Action( delegate { FinalizeResults(); } ) );
				this.Invoke( new Action( delegate { SetReadyState(); } ) );
			}
		}
	}
	
	/// <summary>
	/// Disconnects every worker, writes the rewritten NZBs if enabled, totals the results, sends
	/// hash info on a background thread, and then either advances to the next grid row or ends the
	/// batch.
	/// </summary>
	public void FinalizeResults()
	{
		foreach (DownloadWorker c in Connections) {
			c.Disconnect();
		}
		startButton.Enabled = false;
		stopButton.Enabled = false;
		this.Refresh();
		if ( settingsWindow.rewriteCheck.Checked ) {
			this.writeRewrittenNzbs( MasterNzbFileList );
		}

		long grandTotalBytes = 0, primaryTotalBytes = 0, availableTotalBytes = 0, missingTotalBytes = 0;
		float primaryPercentage = 0f;
		int totalArticles = 0, availableTotalArticles = 0, missingTotalArticles = 0;
		float availableArticlePercentage = 0f;
		
		for ( int z = 0; z < MasterNzbFileList.Count; z++ ) {
			NzbFileInfo f = MasterNzbFileList[z];
			
			for ( int i = 0; i < MasterNzbFileList[z].Segments.Count; i++ ) {					
				grandTotalBytes += f.Segments[i].ByteCount;
				if ( f.Segments[ i ].IsFound ) {
					// A found segment counts as primary only when its ServerIndex is 0. For
					// example, three 100-byte segments found on server 0, found on server 1 and
					// missing give total 300, primary 100, available 200, missing 100 and 2 of 3
					// articles available.
					if ( f.Segments[ i ].ServerIndex == 0 ) { // Main server
						primaryTotalBytes += f.Segments[ i ].ByteCount;
						availableTotalBytes += f.Segments[ i ].ByteCount;
						availableTotalArticles++;
					} else { // Fill server
						availableTotalBytes += f.Segments[ i ].ByteCount;
						availableTotalArticles++;
					}
				} else {
					missingTotalArticles++;
				}
			}
		}
		
		missingTotalBytes = grandTotalBytes - availableTotalBytes;
		// The double division means a list with no segment bytes gives NaN here rather than
		// throwing.
		primaryPercentage = (float)( primaryTotalBytes * 100d / grandTotalBytes );
		totalArticles = missingTotalArticles + availableTotalArticles;
		availableArticlePercentage = availableTotalArticles * 100f / totalArticles;

		IEnumerable<NzbFileInfo> completeFiles = MasterNzbFileList.Where( m => m.IsComplete );
		int completeFileCount = completeFiles.Count();
		int incompleteFileCount = MasterNzbFileList.Count - completeFileCount;
		// A file counts as complete by its own IsComplete flag, not by the segment counts above.
		float completeFilePercentage = completeFileCount * 100f / MasterNzbFileList.Count;

		ProgressStats stats = new ProgressStats();
		stats.TotalBytes = grandTotalBytes;
		stats.MissingBytes = missingTotalBytes;
		stats.PrimaryBytes = primaryTotalBytes;
		stats.PrimaryPercentage = primaryPercentage;
		stats.AvailableBytes = availableTotalBytes;
		stats.FileCount = MasterNzbFileList.Count;
		stats.IncompleteFiles = incompleteFileCount;
		stats.CompleteFiles = completeFileCount;
		stats.CompleteFilePercentage = completeFilePercentage;
		stats.SegmentCount = totalArticles;
		stats.MissingSegments = missingTotalArticles;
		stats.AvailableSegments = availableTotalArticles;
		stats.AvailableSegmentPercentage = availableArticlePercentage;

		float primaryShare = (float)( primaryTotalBytes * 100d / grandTotalBytes );
		float availableShare = (float)( availableTotalBytes * 100d / grandTotalBytes );
		stats.PrimaryMissingShare = 100f - primaryShare;
		stats.AvailableMissingShare = 100f - availableShare;
		stats.PrimaryShare = primaryShare;
		stats.AvailableShare = availableShare;
		stats.AvailablePercentage = (float)( availableTotalBytes * 100d / grandTotalBytes );
		
		string serversFoundString = string.Empty;
		Dictionary<string, string> serverNames = new Dictionary<string, string>(15);
		// Servers names are added to the set first, so a fill server already seen as a main
		// server, in this file or an earlier one, is kept out of the text sent as fill servers.
		for( int c = 0; c < MasterNzbFileList.Count; c++ ) {
			NzbFileInfo n = MasterNzbFileList[c];
			foreach( System.Collections.Generic.KeyValuePair<string, string> dictVal in n.Servers ) {
				if ( !serverNames.ContainsKey( dictVal.Key ) ) {
					serverNames.Add( dictVal.Key, dictVal.Key );
				}
			}
			foreach( System.Collections.Generic.KeyValuePair<string, string> dictVal in n.FillServers ) {
				if ( !serverNames.ContainsKey( dictVal.Key ) ) {
					serversFoundString = serversFoundString + dictVal.Value + StringResolver.ResolveString(838242808);
					serverNames.Add( dictVal.Key, dictVal.Key );
				}
			}
		}
		
		string[] serverList = new string[ serverNames.Count ];
		int serverIndex = 0;
		foreach ( string serverName in serverNames.Values ) {
			serverList[ serverIndex++ ] = serverName;
		}
		stats.Servers = serverList;

		rowListGrid.Rows[ CurrentlyProcessing ].Cells[ StringResolver.ResolveString(838242688) ].Value = string.Format( StringResolver.ResolveString(838242711), primaryPercentage );

		NZBcc.InfoWrapper info = new NZBcc.InfoWrapper();
		info.filename = this.openFileDialog.FileName;
		info.mainServer = this.settingsWindow.GetDefaultSettings().hostName;
		// With an empty array, TrimEnd removes trailing white space.
		info.fillServers = serversFoundString.TrimEnd(new char[0]);
		info.completion = primaryPercentage;

		// Hashing and sending run on their own thread; the wrapper gets its filename here and
		// clears it after hashing.
		new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.updateHashesAndStatus)).Start(info);
		
		if (rowListGrid.Rows.Count > 0)
		{
			DataGridViewRow row = rowListGrid.Rows[CurrentlyProcessing];
			
			BatchItem rowValue = (BatchItem)row.Tag;
			rowValue.SetStats(stats);
			
			// The statistics are stored on the row's BatchItem before the index moves on, so a
			// later status-cell click on that row can chart them.
			CurrentlyProcessing++;
			if (CurrentlyProcessing == rowListGrid.Rows.Count)
			{
				this.UseWaitCursor = false;

				// A single-row batch opens the chart dialog at once; a larger batch shows a
				// message instead, and either way the form returns to idle.
				if (rowListGrid.Rows.Count == 1)
				{
					StatsDialog statsForm = new StatsDialog();
					statsForm.OpenCharts(stats);
					statsForm.ShowDialog(this);
					statsForm.Dispose();

					this.Invoke(new System.Action(delegate { SetIdleState(); } ));
				}
				else
				{
					MessageBox.Show(this, StringResolver.ResolveString(838242727), StringResolver.ResolveString(838242889), MessageBoxButtons.OK);

					this.Invoke(new System.Action(delegate { SetIdleState(); }));
				}

				CurrentlyProcessing = 0;
				return;
			}
			// Starts parsing the next row; its check repeats this cycle until the last row is
			// done.
			nextItem();
		}
	}

	public void updateHashesAndStatus(object global)
	{
		NZBcc.InfoWrapper scope = (NZBcc.InfoWrapper)global;
		// The file is hashed before its name is cleared, so SendInfo receives the hash with an
		// empty filename.
		scope.hash = CheckService.ComputeFileHash(scope.filename);
		scope.filename = string.Empty;

		string plugins = string.Empty;
		
		CheckService.SendInfo(scope, ref plugins);
	}		
	
	#region Access Mode Changers
	/// <summary>
	/// Wrappers to change access controls
	/// </summary>
	public void SetIdleState()
	{
		startButton.Enabled = false;
		stopButton.Enabled = false;
		settingsButton.Enabled = true;
		browseButton.Enabled = true;
		openButton.Enabled = true;
		qualityProgressBar.Value = 0;
	}

	/// <summary>
	/// Re-enables Start but not Stop, for running the same list again.
	/// </summary>
	public void SetReadyState()
	{
		startButton.Enabled = true;
		stopButton.Enabled = false;
		qualityProgressBar.Value = 0;
	}
	#endregion

	private void updateResultPanel(int index, int state) {
		resultPanel.SetItemState(index, state);
	}

	/// <summary>
	/// Runs on the worker's thread, holding the queue lock while it marks the file's result and, if
	/// files remain, restarts the same worker on a new thread with the next file.
	/// </summary>
	private void fileCompleted(object sender, EventArgs e) {
		ConnectionRestarter restarter = new ConnectionRestarter();
		restarter.owner = this;
		lock ( MasterQueue ) {
			restarter.eventArgs = (FileSelectedEventArgs)e;
			this.Invoke( new Action( restarter.ShowProgress ) );
			// The worker is assigned after ShowProgress runs, so ShowProgress can rely only on
			// eventArgs.
			restarter.worker = (DownloadWorker)sender;
			// Incomplete files are marked missing and reported; complete files with no fill
			// servers are marked primary; other complete files are marked fill.
			if ( !restarter.worker.GetFile().IsComplete ) {
				this.Invoke( new Action( restarter.MarkMissing ) );
				this.Invoke( new Action( restarter.ReportMissing ) );
			} else if ( restarter.worker.GetFile().FillServerCount == 0 ) {
				this.Invoke( new Action( restarter.MarkPrimary ) );
			} else {
				this.Invoke( new Action( restarter.MarkFill ) );
			}
			if ( MasterQueue.Count > 0 ) {
				restarter.worker.SetFile( MasterQueue.Dequeue() );
				ThreadStart start = new ThreadStart( restarter.worker.ProcessQueue );
				this.Invoke( new Action( restarter.PrepareNext ) );
				new Thread( start ).Start();
				this.Invoke( new Action( restarter.ShowStarted ) );
			}
		}
		// Called after the lock is released; checkAvailability takes its own lock on the form
		// thread.
		this.Invoke( new Action( delegate { checkAvailability(); } ) );
	}

	private static void SetNodeImage(TreeNode node, int imageIndex) {
		node.ImageIndex = imageIndex;
		node.SelectedImageIndex = imageIndex;
	}

	private static void updateFileNode(FileSelectedEventArgs result) {
		// Complete files get image 10 and incomplete files 11; a complete file that needed fill
		// servers gets 13 instead.
		result.File.Node.ImageIndex = result.File.IsComplete ? 10 : 11;
		if ( result.File.FillServerCount > 0 && result.File.IsComplete ) {
			result.File.Node.ImageIndex = 13;
		}
		result.File.Node.SelectedImageIndex = result.File.Node.ImageIndex;
		StringBuilder nodeText = new StringBuilder(512);
		string separator = string.Empty;
		// The server names are joined with a resolved separator placed before every entry but the
		// first, and the result replaces the text of the placeholder node made in fillFileTree.
		foreach ( KeyValuePair<string, string> entry in result.File.Servers ) {
			nodeText.Append( separator );
			nodeText.Append( entry.Value );
			separator = StringResolver.ResolveString(838242902);
		}
		result.File.ServersNode.Text = nodeText.ToString();
	}

	/// <summary>
	/// Only sets each worker's cancel flag and does not wait for their threads. Stop is enabled
	/// only at the end of performWork, so Connections is set whenever this runs.
	/// </summary>
	private void stopButtonClick(object sender, EventArgs e) {
		foreach (DownloadWorker c in this.Connections) {
			c.cancelRequested = true;
		}
		
		this.startButton.Enabled = true;
		stopButton.Enabled = false;

		this.articleProgressBar.Style = ProgressBarStyle.Continuous;
		
		openButton.Enabled = true;
		browseButton.Enabled = true;
		settingsButton.Enabled = true;
	}

	private void form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
		NZBcc.Properties.Settings.Default.Save();
	}
	
	private void settingsButton_Click(object sender, EventArgs e)
	{
		settingsWindow.ShowDialog(this);
	}
	
	/// <summary>
	/// When no servers are configured, the setup wizard's values become the first server entry and
	/// are saved; a command-line file is then preloaded and started.
	/// </summary>
	private void form1_Shown(object sender, System.EventArgs e) {
		// Check if we need to setup our initial parameters
		if ( this.settingsWindow.serverListBox.Items.Count == 0 )
		{
			SetupWizardForm initialSettings = new SetupWizardForm();
			if (initialSettings.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				NZBcc.ServerListboxItem lix = new NZBcc.ServerListboxItem();
				NZBcc.ServerSettings us = new NZBcc.ServerSettings();
				us.Username = initialSettings.UserNameBox.Text;
				us.Password = initialSettings.PasswordBox.Text;
				us.ServerName = initialSettings.ServerNameBox.Text;
				us.HostName = initialSettings.HostNameBox.Text;
				us.PortNumber = (int)initialSettings.PortNumeric.Value;
				us.MaxConnections = (int)initialSettings.ConnectionsNumeric.Value;
				us.EnableSSL = initialSettings.SslCheck.Checked;
				lix.Settings = us;
				us.listboxItem = lix;
				settingsWindow.serverListBox.Items.Add( lix );
				settingsWindow.SaveServers();
			}
		}
		if ( PreloadFile.Trim().Length > 0 )
		{
			this.Invoke( new System.Action( delegate { doPreload(); } ) );
		}
	}

	/// <summary>
	/// Adds the preloaded file as a row and presses Start. Start is enabled first because
	/// PerformClick raises Click only when the button can be selected.
	/// </summary>
	private void doPreload()
	{
		openFileDialog.FileName = PreloadFile.Trim();
		startButton.Enabled = true;
		BatchItem FileData = null;
		FileData = new BatchItem();
		FileData.SetFilename(openFileDialog.FileName);
		NzbListValues.Add(FileData);
		FileInfo fi = new FileInfo( openFileDialog.FileName );
		var newRow = new DataGridViewRow
			{
				Tag = FileData
			};	

		newRow.CreateCells(rowListGrid,
						   ResultImages.Images[StringResolver.ResolveString(838242196)],
						   fi.Name,
						   StringResolver.ResolveString(838242215),
						   0, // Completion
						   fi.DirectoryName); // Directory Name
				
		rowListGrid.Rows.Add(newRow);
		fi = null;
		this.startButton.PerformClick();
	}
	
	private void browseButton_Click(object sender, EventArgs e)
	{
		try
		{
			folderBrowserDialog1.ShowNewFolderButton = false;
			if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
			{
				return ;
			}
			
			// Only the top folder is searched, with a resolved pattern; each match becomes a row
			// like the ones openButton_Click adds.
			string[] files = Directory.GetFiles(folderBrowserDialog1.SelectedPath, StringResolver.ResolveString(838242909), System.IO.SearchOption.TopDirectoryOnly);


			BatchItem FileData;
			foreach (string file in files)
			{
				FileData = new BatchItem();
				FileData.SetFilename(file);
				NzbListValues.Add(FileData);
				FileInfo fi = new FileInfo( file );
				var newRow = new DataGridViewRow
					{
						Tag = FileData
					};	
				
				newRow.CreateCells(rowListGrid,
								   ResultImages.Images[StringResolver.ResolveString(838242196)],
								   fi.Name,
								   StringResolver.ResolveString(838242215),
								   0, // Completion
								   fi.DirectoryName); // Directory name

				rowListGrid.Rows.Add(newRow);
				fi = null; // Explicitly remove
			}
			
			// Finally, refresh the results then switch to the right tab
			rowListGrid.Refresh();

			if ( rowListGrid.RowCount > 0 )
			{
				startButton.Enabled = true;
			}
			
			// Index 2 is rowListTab, the third tab added to mainTabs.
			mainTabs.SelectedIndex = 2;
		} catch (Exception ex) {
			MessageBox.Show(this, ex.Message, StringResolver.ResolveString(838239021), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void aboutProgToolStripMenuItem_Click(object sender, EventArgs e)
	{
		MessageBox.Show(StringResolver.ResolveString(838242921));
	}

	private void rowListGrid_DoubleClick(object sender, EventArgs e)
	{
	}

	private void rowListGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
	{
		if (rowListGrid.Rows.Count <= 0)
		{
			startButton.Enabled = false;
		}
	}

	private void rowListGridContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		if (e.ClickedItem == this.menuClearRows)
		{
			rowListGrid.Rows.Clear();
		}

		if (e.ClickedItem == this.menuRemove)
		{
			DataGridViewRow selectedRow = rowListGrid.CurrentRow;
			if (selectedRow != null)
			{
				rowListGrid.Rows.Remove(selectedRow);
			}
		}
	}

	private void rowListGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		if (rowListGrid.RowCount > 0)
		{
			// The status column's index is found through row 0, which the RowCount check
			// guarantees. Stats exist only for rows FinalizeResults has finished, so other rows
			// show nothing.
			if (e.RowIndex >= 0 && e.ColumnIndex == rowListGrid[StringResolver.ResolveString(838242934), 0].ColumnIndex)
			{
				BatchItem data = (BatchItem)rowListGrid.Rows[e.RowIndex].Tag;
				ProgressStats chartData = data.GetStats();

				if (chartData != null)
				{
					StatsDialog statsForm = new StatsDialog();
					statsForm.OpenCharts(chartData);
					statsForm.ShowDialog(this);
					statsForm.Dispose();
				}
			}
		}
	}

	private void openFolderButton_Click(object sender, EventArgs e)
	{
		NzbDownloadForm listingForm = new NzbDownloadForm( settingsWindow.GetServerItems() );
		listingForm.ShowDialog();
	}

	private void rowListGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
	{
		e.ToolTipText = StringResolver.ResolveString(838242817);
	}

	private void mainForm_Load(object sender, EventArgs e)
	{

	}

	private void loadBtn_Click(object sender, EventArgs e)
	{
		MainForm availabilityForm = new MainForm();
		// The grid rows are passed to the other form only when that setting is on; otherwise a
		// warning is shown.
		if ( settingsWindow.IsCommunityEffort() )
		{
			availabilityForm.LoadRows( rowListGrid.Rows );
			availabilityForm.ShowDialog( this );
		}
		else
		{
			MessageBox.Show( this, StringResolver.ResolveString(838242845), StringResolver.ResolveString(838243007), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
		}
	}
	
	private void mainForm_DragDrop(object sender, DragEventArgs e)
	{
		// A drop without file data gives null here; the loop then throws inside the try, and the
		// error message is shown.
		string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

		try
		{
			BatchItem FileData;
			foreach (string file in filenames)
			{
				FileData = new BatchItem();
				FileData.SetFilename(file);
				this.NzbListValues.Add(FileData);
				FileInfo fi = new FileInfo(file);
				var newRow = new DataGridViewRow
					{
						Tag = FileData
					};	


				newRow.CreateCells(rowListGrid,
								   ResultImages.Images[StringResolver.ResolveString(838242196)],
								   fi.Name,
								   StringResolver.ResolveString(838242215),
								   0, // Completion
								   fi.DirectoryName); // Directory Name

				rowListGrid.Rows.Add(newRow);
				fi = null; // Explicitly remove
			}
		}
		catch (Exception)
		{
			MessageBox.Show(this, StringResolver.ResolveString(838243152), StringResolver.ResolveString(838239021), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		if (rowListGrid.Rows.Count > 0)
		{
			mainTabs.SelectedTab = rowListTab;
			startButton.Enabled = true;
		}
	}

	private void mainForm_DragEnter(object sender, DragEventArgs e)
	{
		// Only file drops get a drop effect, so other data cannot be dropped on the grid.
		if (e.Data.GetDataPresent(DataFormats.FileDrop))
		{
			e.Effect = DragDropEffects.All;
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}
	#endregion

	/// <summary>
	/// Runs on the parse thread, so every UI change goes through Invoke.
	/// </summary>
	private void loadNzbFile()
	{
		try
		{
			QueueStatistics statistics = new QueueStatistics();
			statistics.owner = this;
			MasterNzbFileList.Clear();
			MasterNzbFileList = NzbParser.ParseNzb( openFileDialog.FileName );
			MasterQueue.Clear();
			// The queue copies the new list in parse order; its count sizes the result panel.
			MasterQueue = new Queue<NzbFileInfo>( MasterNzbFileList );
			this.Invoke( new Action( delegate { resultPanel.SetItemCount( MasterQueue.Count ); } ) );
			statistics.totalSegments = MasterNzbFileList.Select( m => m.Segments.Count ).Sum();
			statistics.totalFiles = MasterNzbFileList.Count;
			// This Select is deferred, so the per-file byte sums are computed only when Apply
			// enumerates them.
			statistics.segmentSizes = MasterNzbFileList.Select( m => m.Segments.Sum( s => s.ByteCount ) );
			this.Invoke( new Action( statistics.Apply ) );
		}
		catch (Exception)
		{
			WindowStatus = ProcessState.Failed;
			this.Invoke( new Action( delegate { articleProgressBar.Style = ProgressBarStyle.Continuous; } ) );
			// This message box has no owner window and is shown from the parse thread with
			// DefaultDesktopOnly.
			MessageBox.Show( StringResolver.ResolveString(838244918), StringResolver.ResolveString(838245084), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Designer
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox inputGroupBox;
	private System.Windows.Forms.Button openButton;
	private System.Windows.Forms.TextBox currentFileTextBox;
	private System.Windows.Forms.Label fileLabel;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private System.Windows.Forms.Button startButton;
	private System.Windows.Forms.Button stopButton;
	private System.Windows.Forms.Button aboutButton;
	private System.Windows.Forms.ImageList treeImages;
	private System.Windows.Forms.TreeView fileTree;
	private System.Windows.Forms.ProgressBar qualityProgressBar;
	private System.Windows.Forms.Label articlesLabel;
	private System.Windows.Forms.TextBox segmentCountTextBox;
	private System.Windows.Forms.TextBox fileCountTextBox;
	private System.Windows.Forms.Label filesLabel;
	private System.Windows.Forms.Label statusLabel;
	private System.Windows.Forms.Button settingsButton;
	private System.Windows.Forms.TabControl mainTabs;
	private System.Windows.Forms.TabPage treeTab;
	private System.Windows.Forms.TabPage resultTab;
	private System.Windows.Forms.Panel resultPanelContainer;
	private ResultPanel resultPanel;
	private System.Windows.Forms.Button browseButton;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	private System.Windows.Forms.TabPage rowListTab;
	private System.Windows.Forms.DataGridView rowListGrid;
	private System.Windows.Forms.DataGridViewImageColumn spareImageColumn;
	private ImageCellColumn spareCompletionColumn;
	private System.Windows.Forms.ImageList ResultImages;
	private System.Windows.Forms.ContextMenuStrip rowListGridContextMenu;
	private System.Windows.Forms.ToolStripMenuItem spareMenuItem;
	private System.Windows.Forms.TabPage logTab;
	private System.Windows.Forms.TextBox status;
	private System.Windows.Forms.ToolStripMenuItem spareRemoveMenuItem;
	private System.Windows.Forms.ToolStripMenuItem menuClearRows;
	private System.Windows.Forms.ToolStripMenuItem menuRemove;
	private System.Windows.Forms.Button openFolderButton;
	private System.Windows.Forms.DataGridViewImageColumn statusColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn fileNameColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn stateColumn;
	private ImageCellColumn completionColumn;
	private System.Windows.Forms.DataGridViewTextBoxColumn directoryColumn;
	private System.Windows.Forms.ToolTip toolTip;
	private System.Windows.Forms.ProgressBar articleProgressBar;
	private System.Windows.Forms.Button loadBtn;
	private System.Windows.Forms.Label sizeLabel;
	private System.Windows.Forms.TextBox sizeTextBox;

	/// <summary>
	/// Creates the controls and wires their handlers. The grid itself takes drag and drop, the tabs
	/// are added as tree, result, row list and log, and Start and Stop begin disabled.
	/// ResultImages' first key is the resolved name that new rows use for their status image.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
		System.Windows.Forms.DataGridViewCellStyle stateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		this.inputGroupBox = new System.Windows.Forms.GroupBox();
		this.sizeLabel = new System.Windows.Forms.Label();
		this.sizeTextBox = new System.Windows.Forms.TextBox();
		this.browseButton = new System.Windows.Forms.Button();
		this.articlesLabel = new System.Windows.Forms.Label();
		this.segmentCountTextBox = new System.Windows.Forms.TextBox();
		this.fileCountTextBox = new System.Windows.Forms.TextBox();
		this.filesLabel = new System.Windows.Forms.Label();
		this.openButton = new System.Windows.Forms.Button();
		this.currentFileTextBox = new System.Windows.Forms.TextBox();
		this.fileLabel = new System.Windows.Forms.Label();
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.treeImages = new System.Windows.Forms.ImageList(this.components);
		this.fileTree = new System.Windows.Forms.TreeView();
		this.qualityProgressBar = new System.Windows.Forms.ProgressBar();
		this.statusLabel = new System.Windows.Forms.Label();
		this.mainTabs = new System.Windows.Forms.TabControl();
		this.treeTab = new System.Windows.Forms.TabPage();
		this.resultTab = new System.Windows.Forms.TabPage();
		this.resultPanelContainer = new System.Windows.Forms.Panel();
		this.resultPanel = new ResultPanel();
		this.rowListTab = new System.Windows.Forms.TabPage();
		this.rowListGrid = new System.Windows.Forms.DataGridView();
		this.statusColumn = new System.Windows.Forms.DataGridViewImageColumn();
		this.fileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.completionColumn = new ImageCellColumn();
		this.directoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.rowListGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuClearRows = new System.Windows.Forms.ToolStripMenuItem();
		this.menuRemove = new System.Windows.Forms.ToolStripMenuItem();
		this.logTab = new System.Windows.Forms.TabPage();
		this.status = new System.Windows.Forms.TextBox();
		this.spareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
		this.spareImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
		this.spareCompletionColumn = new ImageCellColumn();
		this.ResultImages = new System.Windows.Forms.ImageList(this.components);
		this.spareRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.loadBtn = new System.Windows.Forms.Button();
		this.openFolderButton = new System.Windows.Forms.Button();
		this.settingsButton = new System.Windows.Forms.Button();
		this.aboutButton = new System.Windows.Forms.Button();
		this.startButton = new System.Windows.Forms.Button();
		this.stopButton = new System.Windows.Forms.Button();
		this.articleProgressBar = new System.Windows.Forms.ProgressBar();
		this.inputGroupBox.SuspendLayout();
		this.mainTabs.SuspendLayout();
		this.treeTab.SuspendLayout();
		this.resultTab.SuspendLayout();
		this.resultPanelContainer.SuspendLayout();
		this.rowListTab.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.rowListGrid)).BeginInit();
		this.rowListGridContextMenu.SuspendLayout();
		this.logTab.SuspendLayout();
		this.SuspendLayout();
		// 
		// inputGroupBox
		// 
		this.inputGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.inputGroupBox.Controls.Add(this.sizeLabel);
		this.inputGroupBox.Controls.Add(this.sizeTextBox);
		this.inputGroupBox.Controls.Add(this.browseButton);
		this.inputGroupBox.Controls.Add(this.articlesLabel);
		this.inputGroupBox.Controls.Add(this.segmentCountTextBox);
		this.inputGroupBox.Controls.Add(this.fileCountTextBox);
		this.inputGroupBox.Controls.Add(this.filesLabel);
		this.inputGroupBox.Controls.Add(this.openButton);
		this.inputGroupBox.Controls.Add(this.currentFileTextBox);
		this.inputGroupBox.Controls.Add(this.fileLabel);
		this.inputGroupBox.Location = new System.Drawing.Point(13, 12);
		this.inputGroupBox.Name = StringResolver.ResolveString(838239861);
		this.inputGroupBox.Size = new System.Drawing.Size(514, 79);
		this.inputGroupBox.TabIndex = 4;
		this.inputGroupBox.TabStop = false;
		this.inputGroupBox.Text = StringResolver.ResolveString(838243125);
		// 
		// sizeLabel
		// 
		this.sizeLabel.AutoSize = true;
		this.sizeLabel.Location = new System.Drawing.Point(216, 51);
		this.sizeLabel.Name = StringResolver.ResolveString(838239641);
		this.sizeLabel.Size = new System.Drawing.Size(27, 13);
		this.sizeLabel.TabIndex = 16;
		this.sizeLabel.Text = StringResolver.ResolveString(838243275);
		// 
		// sizeTextBox
		// 
		this.sizeTextBox.Location = new System.Drawing.Point(255, 48);
		this.sizeTextBox.Name = StringResolver.ResolveString(838243280);
		this.sizeTextBox.ReadOnly = true;
		this.sizeTextBox.Size = new System.Drawing.Size(106, 20);
		this.sizeTextBox.TabIndex = 15;
		this.sizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.toolTip.SetToolTip(this.sizeTextBox, StringResolver.ResolveString(838243300));
		// 
		// browseButton
		// 
		this.browseButton.Font = new System.Drawing.Font(StringResolver.ResolveString(838239515), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(838243211))));
		this.browseButton.Location = new System.Drawing.Point(481, 20);
		this.browseButton.Margin = new System.Windows.Forms.Padding(1);
		this.browseButton.Name = StringResolver.ResolveString(838243229);
		this.browseButton.Size = new System.Drawing.Size(24, 22);
		this.browseButton.TabIndex = 14;
		this.toolTip.SetToolTip(this.browseButton, StringResolver.ResolveString(838243245));
		this.browseButton.UseVisualStyleBackColor = true;
		this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
		// 
		// articlesLabel
		// 
		this.articlesLabel.AutoSize = true;
		this.articlesLabel.Location = new System.Drawing.Point(367, 51);
		this.articlesLabel.Name = StringResolver.ResolveString(838240006);
		this.articlesLabel.Size = new System.Drawing.Size(54, 13);
		this.articlesLabel.TabIndex = 13;
		this.articlesLabel.Text = StringResolver.ResolveString(838242582);
		// 
		// segmentCountTextBox
		// 
		this.segmentCountTextBox.Location = new System.Drawing.Point(427, 48);
		this.segmentCountTextBox.Name = StringResolver.ResolveString(838243392);
		this.segmentCountTextBox.ReadOnly = true;
		this.segmentCountTextBox.Size = new System.Drawing.Size(78, 20);
		this.segmentCountTextBox.TabIndex = 12;
		this.segmentCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.toolTip.SetToolTip(this.segmentCountTextBox, StringResolver.ResolveString(838243300));
		// 
		// fileCountTextBox
		// 
		this.fileCountTextBox.Location = new System.Drawing.Point(94, 48);
		this.fileCountTextBox.Name = StringResolver.ResolveString(838243415);
		this.fileCountTextBox.ReadOnly = true;
		this.fileCountTextBox.Size = new System.Drawing.Size(110, 20);
		this.fileCountTextBox.TabIndex = 11;
		this.fileCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.toolTip.SetToolTip(this.fileCountTextBox, StringResolver.ResolveString(838243424));
		// 
		// filesLabel
		// 
		this.filesLabel.AutoSize = true;
		this.filesLabel.Location = new System.Drawing.Point(6, 51);
		this.filesLabel.Name = StringResolver.ResolveString(838240095);
		this.filesLabel.Size = new System.Drawing.Size(28, 13);
		this.filesLabel.TabIndex = 10;
		this.filesLabel.Text = StringResolver.ResolveString(838243330);
		// 
		// openButton
		// 
		this.openButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(838243342))));
		this.openButton.Location = new System.Drawing.Point(455, 20);
		this.openButton.Name = StringResolver.ResolveString(838243362);
		this.openButton.Size = new System.Drawing.Size(24, 22);
		this.openButton.TabIndex = 9;
		this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.toolTip.SetToolTip(this.openButton, StringResolver.ResolveString(838243372));
		this.openButton.UseVisualStyleBackColor = true;
		this.openButton.Click += new System.EventHandler(this.openButton_Click);
		// 
		// currentFileTextBox
		// 
		this.currentFileTextBox.Location = new System.Drawing.Point(94, 22);
		this.currentFileTextBox.Name = StringResolver.ResolveString(838243521);
		this.currentFileTextBox.ReadOnly = true;
		this.currentFileTextBox.Size = new System.Drawing.Size(355, 20);
		this.currentFileTextBox.TabIndex = 8;
		// 
		// fileLabel
		// 
		this.fileLabel.AutoSize = true;
		this.fileLabel.Location = new System.Drawing.Point(6, 25);
		this.fileLabel.Name = StringResolver.ResolveString(838239938);
		this.fileLabel.Size = new System.Drawing.Size(48, 13);
		this.fileLabel.TabIndex = 8;
		this.fileLabel.Text = StringResolver.ResolveString(838243540);
		// 
		// openFileDialog
		// 
		this.openFileDialog.Multiselect = true;
		this.openFileDialog.Title = StringResolver.ResolveString(838243557);
		// 
		// treeImages
		// 
		this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(838243574))));
		this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
		this.treeImages.Images.SetKeyName(0, StringResolver.ResolveString(838243473));
		this.treeImages.Images.SetKeyName(1, StringResolver.ResolveString(838243491));
		this.treeImages.Images.SetKeyName(2, StringResolver.ResolveString(838243496));
		this.treeImages.Images.SetKeyName(3, StringResolver.ResolveString(838243508));
		this.treeImages.Images.SetKeyName(4, StringResolver.ResolveString(838243650));
		this.treeImages.Images.SetKeyName(5, StringResolver.ResolveString(838243669));
		this.treeImages.Images.SetKeyName(6, StringResolver.ResolveString(838242264));
		this.treeImages.Images.SetKeyName(7, StringResolver.ResolveString(838243685));
		this.treeImages.Images.SetKeyName(8, StringResolver.ResolveString(838243703));
		this.treeImages.Images.SetKeyName(9, StringResolver.ResolveString(838243585));
		this.treeImages.Images.SetKeyName(10, StringResolver.ResolveString(838243602));
		this.treeImages.Images.SetKeyName(11, StringResolver.ResolveString(838243609));
		this.treeImages.Images.SetKeyName(12, StringResolver.ResolveString(838243620));
		this.treeImages.Images.SetKeyName(13, StringResolver.ResolveString(838243637));
		// 
		// fileTree
		// 
		this.fileTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.fileTree.ImageIndex = 0;
		this.fileTree.ImageList = this.treeImages;
		this.fileTree.Location = new System.Drawing.Point(6, 6);
		this.fileTree.Name = StringResolver.ResolveString(838243786);
		this.fileTree.SelectedImageIndex = 0;
		this.fileTree.Size = new System.Drawing.Size(493, 328);
		this.fileTree.TabIndex = 9;
		this.toolTip.SetToolTip(this.fileTree, StringResolver.ResolveString(838243796));
		// 
		// qualityProgressBar
		// 
		this.qualityProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.qualityProgressBar.ForeColor = System.Drawing.SystemColors.MenuHighlight;
		this.qualityProgressBar.Location = new System.Drawing.Point(13, 467);
		this.qualityProgressBar.Name = StringResolver.ResolveString(838243832);
		this.qualityProgressBar.Size = new System.Drawing.Size(513, 10);
		this.qualityProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		this.qualityProgressBar.TabIndex = 10;
		// 
		// statusLabel
		// 
		this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.statusLabel.AutoSize = true;
		this.statusLabel.Location = new System.Drawing.Point(323, 505);
		this.statusLabel.Name = StringResolver.ResolveString(838243731);
		this.statusLabel.Size = new System.Drawing.Size(0, 13);
		this.statusLabel.TabIndex = 12;
		// 
		// mainTabs
		// 
		this.mainTabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mainTabs.Controls.Add(this.treeTab);
		this.mainTabs.Controls.Add(this.resultTab);
		this.mainTabs.Controls.Add(this.rowListTab);
		this.mainTabs.Controls.Add(this.logTab);
		this.mainTabs.Font = new System.Drawing.Font(StringResolver.ResolveString(838243747), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.mainTabs.ImageList = this.treeImages;
		this.mainTabs.Location = new System.Drawing.Point(13, 98);
		this.mainTabs.Name = StringResolver.ResolveString(838243775);
		this.mainTabs.SelectedIndex = 0;
		this.mainTabs.Size = new System.Drawing.Size(513, 365);
		this.mainTabs.TabIndex = 15;
		// 
		// treeTab
		// 
		this.treeTab.Controls.Add(this.fileTree);
		this.treeTab.Location = new System.Drawing.Point(4, 21);
		this.treeTab.Name = StringResolver.ResolveString(838243912);
		this.treeTab.Padding = new System.Windows.Forms.Padding(3);
		this.treeTab.Size = new System.Drawing.Size(505, 340);
		this.treeTab.TabIndex = 0;
		this.treeTab.Text = StringResolver.ResolveString(838243934);
		this.treeTab.UseVisualStyleBackColor = true;
		// 
		// resultTab
		// 
		this.resultTab.Controls.Add(this.resultPanelContainer);
		this.resultTab.Location = new System.Drawing.Point(4, 21);
		this.resultTab.Name = StringResolver.ResolveString(838243947);
		this.resultTab.Padding = new System.Windows.Forms.Padding(3);
		this.resultTab.Size = new System.Drawing.Size(505, 340);
		this.resultTab.TabIndex = 1;
		this.resultTab.Text = StringResolver.ResolveString(838243960);
		this.resultTab.UseVisualStyleBackColor = true;
		// 
		// resultPanelContainer
		// 
		this.resultPanelContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.resultPanelContainer.AutoScroll = true;
		this.resultPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.resultPanelContainer.Controls.Add(this.resultPanel);
		this.resultPanelContainer.Location = new System.Drawing.Point(6, 6);
		this.resultPanelContainer.Margin = new System.Windows.Forms.Padding(1);
		this.resultPanelContainer.Name = StringResolver.ResolveString(838243844);
		this.resultPanelContainer.Size = new System.Drawing.Size(496, 330);
		this.resultPanelContainer.TabIndex = 0;
		// 
		// resultPanel
		// 
		this.resultPanel.Location = new System.Drawing.Point(3, 3);
		this.resultPanel.Name = StringResolver.ResolveString(838243863);
		this.resultPanel.Size = new System.Drawing.Size(473, 305);
		this.resultPanel.TabIndex = 0;
		// 
		// rowListTab
		// 
		this.rowListTab.Controls.Add(this.rowListGrid);
		this.rowListTab.Location = new System.Drawing.Point(4, 21);
		this.rowListTab.Name = StringResolver.ResolveString(838243883);
		this.rowListTab.Padding = new System.Windows.Forms.Padding(3);
		this.rowListTab.Size = new System.Drawing.Size(505, 340);
		this.rowListTab.TabIndex = 2;
		this.rowListTab.Text = StringResolver.ResolveString(838243330);
		this.rowListTab.UseVisualStyleBackColor = true;
		// 
		// rowListGrid
		// 
		this.rowListGrid.AllowDrop = true;
		this.rowListGrid.AllowUserToAddRows = false;
		this.rowListGrid.AllowUserToResizeRows = false;
		this.rowListGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		this.rowListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.rowListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.statusColumn,
			this.fileNameColumn,
			this.stateColumn,
			this.completionColumn,
			this.directoryColumn});
		this.rowListGrid.ContextMenuStrip = this.rowListGridContextMenu;
		this.rowListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rowListGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.rowListGrid.Location = new System.Drawing.Point(3, 3);
		this.rowListGrid.MultiSelect = false;
		this.rowListGrid.Name = StringResolver.ResolveString(838243892);
		this.rowListGrid.ReadOnly = true;
		this.rowListGrid.RowHeadersVisible = false;
		this.rowListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.rowListGrid.ShowCellErrors = false;
		this.rowListGrid.ShowEditingIcon = false;
		this.rowListGrid.Size = new System.Drawing.Size(499, 334);
		this.rowListGrid.TabIndex = 1;
		this.rowListGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rowListGrid_CellContentClick);
		this.rowListGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.rowListGrid_RowsRemoved);
		this.rowListGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.mainForm_DragDrop);
		this.rowListGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.mainForm_DragEnter);
		this.rowListGrid.DoubleClick += new System.EventHandler(this.rowListGrid_DoubleClick);
		// 
		// statusColumn
		// 
		this.statusColumn.HeaderText = StringResolver.ResolveString(838242934);
		this.statusColumn.MinimumWidth = 24;
		this.statusColumn.Name = StringResolver.ResolveString(838242934);
		this.statusColumn.ReadOnly = true;
		this.statusColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.statusColumn.ToolTipText = StringResolver.ResolveString(838244040);
		this.statusColumn.Width = 24;
		// 
		// fileNameColumn
		// 
		this.fileNameColumn.HeaderText = StringResolver.ResolveString(838244075);
		this.fileNameColumn.MinimumWidth = 100;
		this.fileNameColumn.Name = StringResolver.ResolveString(838244075);
		this.fileNameColumn.ReadOnly = true;
		this.fileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.fileNameColumn.Width = 230;
		// 
		// stateColumn
		// 
		stateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		this.stateColumn.DefaultCellStyle = stateCellStyle;
		this.stateColumn.HeaderText = StringResolver.ResolveString(838244084);
		this.stateColumn.MinimumWidth = 80;
		this.stateColumn.Name = StringResolver.ResolveString(838244084);
		this.stateColumn.ReadOnly = true;
		this.stateColumn.Width = 80;
		// 
		// completionColumn
		// 
		this.completionColumn.HeaderText = StringResolver.ResolveString(838243979);
		this.completionColumn.MinimumWidth = 100;
		this.completionColumn.Name = StringResolver.ResolveString(838243979);
		this.completionColumn.ReadOnly = true;
		this.completionColumn.Width = 150;
		// 
		// directoryColumn
		// 
		this.directoryColumn.HeaderText = StringResolver.ResolveString(838243988);
		this.directoryColumn.Name = StringResolver.ResolveString(838243988);
		this.directoryColumn.ReadOnly = true;
		this.directoryColumn.Visible = false;
		// 
		// rowListGridContextMenu
		// 
		this.rowListGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuClearRows,
			this.menuRemove});
		this.rowListGridContextMenu.Name = StringResolver.ResolveString(838244006);
		this.rowListGridContextMenu.Size = new System.Drawing.Size(137, 48);
		this.rowListGridContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rowListGridContextMenu_ItemClicked);
		// 
		// menuClearRows
		// 
		this.menuClearRows.Name = StringResolver.ResolveString(838244030);
		this.menuClearRows.Size = new System.Drawing.Size(136, 22);
		this.menuClearRows.Text = StringResolver.ResolveString(838244189);
		// 
		// menuRemove
		// 
		this.menuRemove.Name = StringResolver.ResolveString(838244204);
		this.menuRemove.Size = new System.Drawing.Size(136, 22);
		this.menuRemove.Text = StringResolver.ResolveString(838244113);
		// 
		// logTab
		// 
		this.logTab.Controls.Add(this.status);
		this.logTab.Location = new System.Drawing.Point(4, 21);
		this.logTab.Name = StringResolver.ResolveString(838244135);
		this.logTab.Padding = new System.Windows.Forms.Padding(3);
		this.logTab.Size = new System.Drawing.Size(505, 340);
		this.logTab.TabIndex = 3;
		this.logTab.Text = StringResolver.ResolveString(838244150);
		this.logTab.UseVisualStyleBackColor = true;
		// 
		// status
		// 
		this.status.Location = new System.Drawing.Point(6, 6);
		this.status.Multiline = true;
		this.status.Name = StringResolver.ResolveString(838244156);
		this.status.ReadOnly = true;
		this.status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.status.Size = new System.Drawing.Size(495, 331);
		this.status.TabIndex = 0;
		this.toolTip.SetToolTip(this.status, StringResolver.ResolveString(838244301));
		// 
		// spareMenuItem
		// 
		this.spareMenuItem.Name = StringResolver.ResolveString(838244229);
		this.spareMenuItem.Size = new System.Drawing.Size(152, 22);
		this.spareMenuItem.Text = StringResolver.ResolveString(838244260);
		// 
		// folderBrowserDialog1
		// 
		this.folderBrowserDialog1.Description = StringResolver.ResolveString(838244283);
		this.folderBrowserDialog1.ShowNewFolderButton = false;
		// 
		// spareImageColumn
		// 
		this.spareImageColumn.HeaderText = StringResolver.ResolveString(838244433);
		this.spareImageColumn.MinimumWidth = 18;
		this.spareImageColumn.Name = StringResolver.ResolveString(838244444);
		this.spareImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.spareImageColumn.ToolTipText = StringResolver.ResolveString(838244477);
		this.spareImageColumn.Width = 18;
		// 
		// spareCompletionColumn
		// 
		this.spareCompletionColumn.HeaderText = StringResolver.ResolveString(838243979);
		this.spareCompletionColumn.MinimumWidth = 100;
		this.spareCompletionColumn.Name = StringResolver.ResolveString(838244403);
		this.spareCompletionColumn.Width = 150;
		// 
		// ResultImages
		// 
		this.ResultImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(838244561))));
		this.ResultImages.TransparentColor = System.Drawing.Color.Transparent;
		this.ResultImages.Images.SetKeyName(0, StringResolver.ResolveString(838242196));
		this.ResultImages.Images.SetKeyName(1, StringResolver.ResolveString(838244592));
		this.ResultImages.Images.SetKeyName(2, StringResolver.ResolveString(838244485));
		this.ResultImages.Images.SetKeyName(3, StringResolver.ResolveString(838244507));
		// 
		// spareRemoveMenuItem
		// 
		this.spareRemoveMenuItem.Name = StringResolver.ResolveString(838244527);
		this.spareRemoveMenuItem.Size = new System.Drawing.Size(152, 22);
		this.spareRemoveMenuItem.Text = StringResolver.ResolveString(838244113);
		// 
		// loadBtn
		// 
		this.loadBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.loadBtn.Image = LocalizedResources.GetImageResource07();
		this.loadBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loadBtn.Location = new System.Drawing.Point(232, 496);
		this.loadBtn.Name = StringResolver.ResolveString(838238654);
		this.loadBtn.Size = new System.Drawing.Size(76, 30);
		this.loadBtn.TabIndex = 18;
		this.loadBtn.Text = StringResolver.ResolveString(838244685);
		this.loadBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.loadBtn, StringResolver.ResolveString(838244696));
		this.loadBtn.UseVisualStyleBackColor = true;
		this.loadBtn.Click += new System.EventHandler(this.loadBtn_Click);
		// 
		// openFolderButton
		// 
		this.openFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.openFolderButton.Image = LocalizedResources.GetImageResource12();
		this.openFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.openFolderButton.Location = new System.Drawing.Point(150, 496);
		this.openFolderButton.Name = StringResolver.ResolveString(838238580);
		this.openFolderButton.Size = new System.Drawing.Size(76, 30);
		this.openFolderButton.TabIndex = 16;
		this.openFolderButton.Text = StringResolver.ResolveString(838244609);
		this.openFolderButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.openFolderButton, StringResolver.ResolveString(838244621));
		this.openFolderButton.UseVisualStyleBackColor = true;
		this.openFolderButton.Click += new System.EventHandler(this.openFolderButton_Click);
		// 
		// settingsButton
		// 
		this.settingsButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.settingsButton.Image = LocalizedResources.GetImageResource10();
		this.settingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.settingsButton.Location = new System.Drawing.Point(370, 496);
		this.settingsButton.Name = StringResolver.ResolveString(838244652);
		this.settingsButton.Size = new System.Drawing.Size(75, 30);
		this.settingsButton.TabIndex = 14;
		this.settingsButton.Text = StringResolver.ResolveString(838244802);
		this.settingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.settingsButton, StringResolver.ResolveString(838244819));
		this.settingsButton.UseVisualStyleBackColor = true;
		this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
		// 
		// aboutButton
		// 
		this.aboutButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.aboutButton.Image = LocalizedResources.GetImageResource02();
		this.aboutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.aboutButton.Location = new System.Drawing.Point(451, 496);
		this.aboutButton.Name = StringResolver.ResolveString(838244836);
		this.aboutButton.Size = new System.Drawing.Size(75, 30);
		this.aboutButton.TabIndex = 8;
		this.aboutButton.Text = StringResolver.ResolveString(838244853);
		this.aboutButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.aboutButton, StringResolver.ResolveString(838244737));
		this.aboutButton.UseVisualStyleBackColor = true;
		this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
		// 
		// startButton
		// 
		this.startButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.startButton.Enabled = false;
		this.startButton.Image = LocalizedResources.GetImageResource19();
		this.startButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.startButton.Location = new System.Drawing.Point(12, 496);
		this.startButton.Name = StringResolver.ResolveString(838244767);
		this.startButton.Size = new System.Drawing.Size(63, 30);
		this.startButton.TabIndex = 6;
		this.startButton.Text = StringResolver.ResolveString(838244776);
		this.startButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.startButton, StringResolver.ResolveString(838244788));
		this.startButton.UseVisualStyleBackColor = true;
		this.startButton.Click += new System.EventHandler(this.startButton_Click);
		// 
		// stopButton
		// 
		this.stopButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.stopButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.stopButton.Enabled = false;
		this.stopButton.Image = LocalizedResources.GetImageResource20();
		this.stopButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.stopButton.Location = new System.Drawing.Point(81, 496);
		this.stopButton.Name = StringResolver.ResolveString(838244943);
		this.stopButton.Size = new System.Drawing.Size(63, 30);
		this.stopButton.TabIndex = 7;
		this.stopButton.Text = StringResolver.ResolveString(838244953);
		this.stopButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.toolTip.SetToolTip(this.stopButton, StringResolver.ResolveString(838244966));
		this.stopButton.UseVisualStyleBackColor = true;
		this.stopButton.Click += new System.EventHandler(this.stopButtonClick);
		// 
		// articleProgressBar
		// 
		this.articleProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.articleProgressBar.ForeColor = System.Drawing.SystemColors.MenuHighlight;
		this.articleProgressBar.Location = new System.Drawing.Point(13, 479);
		this.articleProgressBar.MarqueeAnimationSpeed = 15;
		this.articleProgressBar.Name = StringResolver.ResolveString(838244986);
		this.articleProgressBar.Size = new System.Drawing.Size(513, 11);
		this.articleProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		this.articleProgressBar.TabIndex = 17;
		// 
		// MainForm2
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(539, 531);
		this.Controls.Add(this.articleProgressBar);
		this.Controls.Add(this.loadBtn);
		this.Controls.Add(this.mainTabs);
		this.Controls.Add(this.openFolderButton);
		this.Controls.Add(this.settingsButton);
		this.Controls.Add(this.qualityProgressBar);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.aboutButton);
		this.Controls.Add(this.startButton);
		this.Controls.Add(this.stopButton);
		this.Controls.Add(this.inputGroupBox);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.ResolveString(838240424))));
		this.Name = StringResolver.ResolveString(838244879);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringResolver.ResolveString(838244891);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form1_FormClosing);
		this.Shown += new System.EventHandler(this.form1_Shown);
		this.inputGroupBox.ResumeLayout(false);
		this.inputGroupBox.PerformLayout();
		this.mainTabs.ResumeLayout(false);
		this.treeTab.ResumeLayout(false);
		this.resultTab.ResumeLayout(false);
		this.resultPanelContainer.ResumeLayout(false);
		this.rowListTab.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.rowListGrid)).EndInit();
		this.rowListGridContextMenu.ResumeLayout(false);
		this.logTab.ResumeLayout(false);
		this.logTab.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private sealed partial class ConnectWorker
	{
		/// <summary>
		/// The worker to prepare and the form it belongs to; Prepare is run on the form thread
		/// through Invoke before the worker thread starts.
		/// </summary>
		public DownloadWorker worker;
		public MainForm2 owner;
	}

	private sealed partial class ProgressLogger
	{
		/// <summary>
		/// Arguments of one error event, written to the log through Invoke.
		/// </summary>
		public FileSelectedEventArgs eventArgs;
		public MainForm2 owner;
	}

	private sealed partial class ConnectionLogger
	{
		/// <summary>
		/// Arguments of one segment event, applied by Update on the form thread.
		/// </summary>
		public FileSelectedEventArgs eventArgs;
		public MainForm2 owner;
	}

	private sealed partial class QueueStatistics
	{
		/// <summary>
		/// Segment and file totals computed on the parse thread and passed to the form thread
		/// through Apply.
		/// </summary>
		public int totalSegments;
		public int totalFiles;
		/// <summary>
		/// Lazy per-file byte sums over MasterNzbFileList, evaluated when enumerated.
		/// </summary>
		public IEnumerable<long> segmentSizes;
		public MainForm2 owner;
	}

	private sealed partial class ConnectionRestarter
	{
		/// <summary>
		/// Filled by fileCompleted: the event arguments first, then the worker that raised the
		/// event, which the marking and restart steps use.
		/// </summary>
		public FileSelectedEventArgs eventArgs;
		public DownloadWorker worker;
		public MainForm2 owner;
	}
}
