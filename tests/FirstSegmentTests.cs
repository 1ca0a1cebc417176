/*
 * Covers fetching an NZB and its first segment. The tests decode a yEnc article body, parse and
 * rewrite an NZB with NzbDownload, and log in through NzbDownloadForm.Connect. A last test stops a
 * running download. The loopback servers script their replies line by line in NNTP order:
 * greeting, AUTHINFO USER, AUTHINFO PASS, then ARTICLE. Each connection gets its own handler
 * thread, so a second Connect runs the script from the start.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NZBcc;
using Xunit;

public class FirstSegmentTests {
	/// <summary>
	/// Applies the yEnc shift by adding 42 to each byte, wrapping through the byte cast. Code page
	/// 28591 maps each char 0 to 255 to the same byte value; for example, '&lt;' (0x3C) becomes
	/// 0x66.
	/// </summary>
	private static byte[] Encode(string text) {
		byte[] data = Encoding.GetEncoding(28591).GetBytes(text);
		for (int index = 0; index < data.Length; index++) {
			data[index] = (byte)(data[index] + 42);
		}
		return data;
	}

	[Fact]
	public void YencBodyIsDecodedUpToItsEndLine() {
		MemoryStream body = new MemoryStream();
		// The =ypart header line comes before the data, and the decoder has to skip it.
		byte[] part = Encoding.ASCII.GetBytes("=ypart begin=1 end=9\r\n");
		body.Write(part, 0, part.Length);
		byte[] first = Encode("<nzb");
		body.Write(first, 0, first.Length);
		// '=' escapes a byte whose encoded value is critical: 0xD6 + 42 wraps to 0x00.
		body.Write(new byte[] { (byte)'=', 0x40, (byte)'=', (byte)('=' + 64), (byte)'\r', (byte)'\n' }, 0, 6);
		byte[] second = Encode("/>");
		body.Write(second, 0, second.Length);
		// The =yend line and the NNTP "." terminator close the body, so nothing after the data
		// reaches the output.
		byte[] end = Encoding.ASCII.GetBytes("\r\n=yend size=9\r\n.\r\n");
		body.Write(end, 0, end.Length);

		byte[] decoded = UuDecode.yDecode(body.ToArray());
		// Four bytes of "<nzb", the two escaped bytes, then "/>": eight bytes in all, with no line
		// breaks.
		Assert.Equal(new byte[] { (byte)'<', (byte)'n', (byte)'z', (byte)'b', 0xD6, 0x13, (byte)'/', (byte)'>' }, decoded);
	}

	[Fact]
	public void DecodedNzbIsWrittenOutAndAnythingElseIsRefused() {
		string nzb = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
		string output = nzb + ".decoded";
		NzbDownload download = new NzbDownload(nzb);
		download.Verbose = NzbDownload.Verbosity.High;
		int logged = 0;
		download.LogMessages += (sender, e) => logged++;
		// The local NZB is processed, written to a second file, and that file is parsed again.
		// Getting two files back shows the output is itself a valid NZB.
		download.ProcessQueue();
		download.OutputFile(output);
		download.Close();
		Assert.Equal(2, logged);
		Assert.Equal(2, NzbParser.ParseNzb(output).Count);

		// Text that is not XML, and an nzb element with no files, both make ProcessQueue throw.
		Assert.ThrowsAny<Exception>(() => new NzbDownload(TestSupport.WriteTempFile("not an nzb")).ProcessQueue());
		Assert.ThrowsAny<Exception>(() => new NzbDownload(TestSupport.WriteTempFile("<nzb></nzb>")).ProcessQueue());
	}

	[Fact]
	public void ConnectLogsInAndReportsARefusedPassword() {
		// The script accepts only user "reader" with password "right"; any other password gets
		// 481. The last ReadLine holds the connection open until the client sends or closes.
		using (LoopbackServer server = new LoopbackServer(stream => {
			LoopbackServer.WriteLine(stream, "200 ready");
			string user = LoopbackServer.ReadLine(stream);
			LoopbackServer.WriteLine(stream, user == "AUTHINFO USER reader" ? "381 more" : "482 who");
			string password = LoopbackServer.ReadLine(stream);
			LoopbackServer.WriteLine(stream, password == "AUTHINFO PASS right" ? "281 welcome" : "481 wrong password");
			LoopbackServer.ReadLine(stream);
		}))
		using (NzbDownloadForm form = new NzbDownloadForm(new ServerListboxItem[0])) {
			IntPtr handle = form.Handle;
			ServerSettings settings = new ServerSettings { HostName = "127.0.0.1", PortNumber = server.Port, Username = "reader", Password = "right" };
			// Settings are put straight into the form's field, because the form was built with an
			// empty server list.
			TestSupport.Set(form, "settings", settings);
			Assert.True((bool)TestSupport.Call(form, "Connect"));

			settings.Password = "wrong";
			Assert.False((bool)TestSupport.Call(form, "Connect"));
			// failMessage carries the server's full reply line after a fixed prefix.
			Assert.Equal("Authenication problem: 481 wrong password", TestSupport.Get<string>(form, "failMessage"));
		}
	}
	[Fact]
	public void StopEndsARunningDownloadAndDoesNotHoldBackTheNext() {
		// Two events form a handshake. asked is set when the ARTICLE command arrives, and reply
		// holds back the answer, for up to ten seconds, until the test has pressed stop. This
		// catches the download while it runs.
		ManualResetEvent asked = new ManualResetEvent(false);
		ManualResetEvent reply = new ManualResetEvent(false);
		using (LoopbackServer server = new LoopbackServer(stream => {
			LoopbackServer.WriteLine(stream, "200 ready");
			LoopbackServer.ReadLine(stream);
			LoopbackServer.WriteLine(stream, "381 more");
			LoopbackServer.ReadLine(stream);
			LoopbackServer.WriteLine(stream, "281 welcome");
			if (LoopbackServer.ReadLine(stream).StartsWith("ARTICLE <")) {
				asked.Set();
				reply.WaitOne(10000);
				LoopbackServer.WriteLine(stream, "220 0 <first@example.com>");
			}
		})) {
			ServerListboxItem item = new ServerListboxItem();
			item.Settings.HostName = "127.0.0.1";
			item.Settings.PortNumber = server.Port;
			item.Settings.Username = "reader";
			using (NzbDownloadForm form = new NzbDownloadForm(new[] { item })) {
				IntPtr handle = form.Handle;
				string nzb = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
				// The dropped file is listed in nzbFileSelect; checking its item selects it for
				// download.
				TestSupport.Call(form, "nzbFileDrop_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { nzb }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
				TestSupport.Get<ListView>(form, "nzbFileSelect").Items[0].Checked = true;
				// The closeDialog button serves as stop, and its click handler is
				// stopDownload_Click.
				Button stop = TestSupport.Get<Button>(form, "closeDialog");
				Button download = TestSupport.Get<Button>(form, "downloadNZB");

				// Stop pressed while nothing runs does not cancel the download that follows.
				TestSupport.Call(form, "stopDownload_Click", stop, EventArgs.Empty);
				TestSupport.Call(form, "downloadNZB_Click", download, EventArgs.Empty);
				TestSupport.WaitFor(() => asked.WaitOne(0));
				Assert.True(asked.WaitOne(0));
				// While the download runs, the download button is disabled.
				Assert.False(download.Enabled);

				// Stop can be pressed while it runs, and the window is usable again afterwards.
				Assert.True(stop.Enabled);
				TestSupport.Call(form, "stopDownload_Click", stop, EventArgs.Empty);
				// The server answers only after stop was pressed, so the download can end and
				// restore the window.
				reply.Set();
				TestSupport.WaitFor(() => download.Enabled);
				Assert.True(download.Enabled);
				// Once the run has ended, the progress bar is back in Blocks style.
				Assert.Equal(ProgressBarStyle.Blocks, TestSupport.Get<ProgressBar>(form, "defaultProgressBar").Style);
			}
		}
	}
}
