/*
 * Drives MainForm2 through reflection to check what it does with an NZB once loaded. A temp NZB is
 * loaded by setting the open-file dialog's file name and calling loadNzbFile, and the summary
 * boxes, tree and result panel are then checked. Worker events are simulated by calling the form's
 * handlers directly with a real DownloadWorker as sender. The last test runs a real check against
 * a loopback server that refuses with 500, and pumps the UI loop until the log shows the reply and
 * the connection is closed. Each test starts from a fresh data folder, so no servers or settings
 * carry over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using NZBcc;
using Xunit;

/// <summary>
/// The check's parts up to where hidden strings stop it: the parsed file reaches the summary and
/// the tree, and the workers' events reach the tree, the log and the result panel.
/// </summary>
public class CheckHelperTests {
	/// <summary>
	/// Builds a form that is never shown, with the NZB already loaded; setting the dialog's
	/// FileName takes the place of the user picking the file.
	/// </summary>
	private static MainForm2 LoadedForm(string nzb) {
		MainForm2 form = new MainForm2();
		// Reading Handle creates the native window before any handler runs.
		IntPtr handle = form.Handle;
		TestSupport.Get<OpenFileDialog>(form, "openFileDialog").FileName = nzb;
		TestSupport.Call(form, "loadNzbFile");
		return form;
	}

	[Fact]
	public void ParsedFileReachesTheSummaryAndTheTree() {
		TestSupport.UseFreshDataFolder();
		using (MainForm2 form = LoadedForm(TestSupport.WriteTempFile(TestSupport.TwoFileNzb))) {
			// TwoFileNzb holds two files with two and one segments, so the boxes read 2 and 3.
			Assert.Equal("2", TestSupport.Get<TextBox>(form, "fileCountTextBox").Text);
			Assert.Equal("3", TestSupport.Get<TextBox>(form, "segmentCountTextBox").Text);
			TreeView tree = TestSupport.Get<TreeView>(form, "fileTree");
			Assert.Equal(2, tree.Nodes.Count);
			// The node text is the file's subject with the XML &quot; entities turned back into
			// quotes.
			Assert.Equal("Test [1/2] - \"movie.mkv\" yEnc (1/2)", tree.Nodes[0].Text);
			// The result panel holds one brush per file, so two here.
			Assert.Equal(2, TestSupport.Get<System.Array>(TestSupport.Get<ResultPanel>(form, "resultPanel"), "cellBrushes").Length);
		}
	}

	[Fact]
	public void WorkerEventsReachTheTreeTheLogAndThePanel() {
		TestSupport.UseFreshDataFolder();
		using (MainForm2 form = LoadedForm(TestSupport.WriteTempFile(TestSupport.TwoFileNzb))) {
			TestSupport.Get<Queue<NzbFileInfo>>(form, "MasterQueue").Clear();
			List<NzbFileInfo> files = TestSupport.Get<List<NzbFileInfo>>(form, "MasterNzbFileList");
			DownloadWorker worker = new DownloadWorker();

			SyncNodeState segment = files[0].Segments[0];
			segment.IsFound = true;
			// A segment marked found turns its tree node to image 10.
			TestSupport.Call(form, "segmentChecked", worker, new FileSelectedEventArgs { Segment = segment });
			Assert.Equal(10, segment.Node.ImageIndex);

			// The synchronized add attaches a handler to an event that has none yet.
			worker.AddErrorOccurredSynchronized(new EventHandler((sender, e) => TestSupport.Call(form, "logEntryReceived", sender, e)));
			// The message reaches logEntryReceived through the ErrorOccurred handler added above,
			// which writes it to the status box and marks the log tab with image 8.
			TestSupport.Call(worker, "raiseInformationalMessage", "server refused");
			Assert.Contains("server refused", TestSupport.Get<TextBox>(form, "status").Text);
			Assert.Equal(8, TestSupport.Get<TabPage>(form, "logTab").ImageIndex);

			// A complete file that used one fill server lists both hosts on its servers node, main
			// host first and fill host last, and takes image 13.
			files[0].IsComplete = true;
			files[0].FillServerCount = 1;
			files[0].Servers.Add("Main", "news.example.com");
			files[0].Servers.Add("Fill", "fill.example.com");
			worker.SetFile(files[0]);
			TestSupport.Call(form, "fileCompleted", worker, new FileSelectedEventArgs { File = files[0], Message = files[0].FileName });
			Assert.Equal(13, files[0].Node.ImageIndex);
			Assert.StartsWith("news.example.com", files[0].ServersNode.Text);
			Assert.EndsWith("fill.example.com", files[0].ServersNode.Text);

			// The second file is left incomplete, so it takes image 11 and its name goes to the
			// log.
			worker.SetFile(files[1]);
			TestSupport.Call(form, "fileCompleted", worker, new FileSelectedEventArgs { File = files[1], Message = files[1].FileName });
			Assert.Equal(11, files[1].Node.ImageIndex);
			Assert.Contains(files[1].FileName, TestSupport.Get<TextBox>(form, "status").Text);

			System.Drawing.Brush[] cells = TestSupport.Get<System.Drawing.Brush[]>(TestSupport.Get<ResultPanel>(form, "resultPanel"), "cellBrushes");
			// Cell brushes follow the outcome: Violet for the file completed with a fill server,
			// IndianRed for the incomplete one.
			Assert.Same(System.Drawing.Brushes.Violet, cells[0]);
			Assert.Same(System.Drawing.Brushes.IndianRed, cells[1]);
		}
	}

	[Fact]
	public void StartedCheckLogsTheServersRefusedGreeting() {
		TestSupport.UseFreshDataFolder();
		bool closed = false;
		// The handler greets with 500 and then blocks in ReadLine, which returns only on a newline
		// or at end of stream, so closed is set once the client sends a line or hangs up.
		using (LoopbackServer server = new LoopbackServer(stream => {
			LoopbackServer.WriteLine(stream, "500 no service");
			LoopbackServer.ReadLine(stream);
			closed = true;
		})) {
			// One server on the loopback port with one connection is saved to the fresh data
			// folder. The check can reach the server only through this saved list.
			ServerListForm settings = new ServerListForm();
			ServerListboxItem item = new ServerListboxItem();
			item.Settings.HostName = "127.0.0.1";
			item.Settings.PortNumber = server.Port;
			item.Settings.MaxConnections = 1;
			settings.serverListBox.Items.Add(item);
			settings.SaveServers();

			string nzb = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
			using (MainForm2 form = new MainForm2()) {
				IntPtr handle = form.Handle;
				DataGridView grid = TestSupport.Get<DataGridView>(form, "rowListGrid");
				// Dropping the file adds it to the batch grid before it is loaded.
				TestSupport.Call(form, "mainForm_DragDrop", grid, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { nzb }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
				TestSupport.Get<OpenFileDialog>(form, "openFileDialog").FileName = nzb;
				TestSupport.Call(form, "loadNzbFile");

				TextBox log = TestSupport.Get<TextBox>(form, "status");
				// WaitFor pumps messages so that posts from worker threads reach the log, for up
				// to ten seconds. The Assert after it reports a timeout.
				TestSupport.WaitFor(() => log.Text.Contains("500 no service"));
				Assert.Contains("500 no service", log.Text);
				// A file whose check was refused takes image 12.
				Assert.Equal(12, TestSupport.Get<List<NzbFileInfo>>(form, "MasterNzbFileList")[0].Node.ImageIndex);
				// The refused connection is closed, so that the next Connect dials again.
				TestSupport.WaitFor(() => closed);
				Assert.True(closed);
			}
		}
	}
}
