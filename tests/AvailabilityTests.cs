/*
 * Tests of the availability features, run against a local HTTP server on the loopback address.
 * Each test that calls the service points WebRequest.DefaultWebProxy at that server and puts the
 * earlier proxy back in a finally block. The server handler gets the request line and body, and
 * its return value is the reply. The JSON helpers encode replies and decode posted bodies with
 * DataContractJsonSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using NZBcc;
using Xunit;

public class AvailabilityTests {
	private static byte[] Json<T>(T value) {
		MemoryStream stream = new MemoryStream();
		new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
		return stream.ToArray();
	}

	private static T FromJson<T>(byte[] data) {
		return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(data));
	}

	[Fact]
	public void CheckListsTheCompletionsReportedForEachFile() {
		TestSupport.UseFreshDataFolder();
		string reported = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
		// The extra trailing space changes the file's content and so its hash, so the server
		// treats this file as one it has no reports for.
		string unknown = TestSupport.WriteTempFile(TestSupport.TwoFileNzb + " ");
		string reportedHash = CheckService.ComputeFileHash(reported);
		string requestLine = null;
		using (LoopbackServer service = new LoopbackServer(stream => LoopbackServer.ServeHttp(stream, (line, body) => {
			requestLine = line;
			FileCheck[] checks = FromJson<FileCheck[]>(body);
			foreach (FileCheck check in checks) {
				// Only the file whose hash matches gets one completion. Any other file gets an
				// empty array, which later shows up as an empty completions list.
				check.checks = check.hash != reportedHash ? new NZBCheck[0] : new[] {
					new NZBCheck { completion = 97.5m, mainserver = "news.example.com", fillservers = "fill.example.com", lastcheck = "1:02:03" }
				};
			}
			return Json(checks);
		}))) {
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// Sends every WebRequest through the loopback server, so the service URL in the
			// request line reaches the handler above.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + service.Port + "/");
			try {
				// AllowUserToAddRows is false so the grid holds no blank new-row entry and
				// LoadRows sees exactly the two rows. Each row's Tag carries its BatchItem.
				using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
				using (MainForm form = new MainForm()) {
					grid.Columns.Add("status", "status");
					grid.Columns.Add("file", "file");
					foreach (string path in new[] { reported, unknown }) {
						BatchItem item = new BatchItem();
						item.SetFilename(path);
						grid.Rows.Add(new DataGridViewRow { Tag = item });
						grid.Rows[grid.Rows.Count - 1].Cells[1].Value = Path.GetFileName(path);
					}
					form.LoadRows(grid.Rows);
					form.RunChecks();
					// A second check replaces the completions that the first one listed.
					form.RunChecks();

					Assert.StartsWith("POST http://www.service.example/API/Client/GetCheckStats.aspx", requestLine);
					List<RootNZB> entries = TestSupport.Get<List<RootNZB>>(form, "entries");
					Assert.Equal(reportedHash, entries[0].hash);
					NZBCompletionInfo completion = Assert.Single(entries[0].completions);
					Assert.Equal("news.example.com", completion.FileName);
					// The service reported 97.5m, which is shown with two decimals as "97.50".
					Assert.Equal("97.50", completion.Completion);
					Assert.Equal("fill.example.com", completion.FillServers);
					Assert.Empty(entries[1].completions);

					ListView list = TestSupport.Get<ListView>(form, "resultsTree");
					// There are three items: the reported file, its one completion indented
					// beneath it, and the unknown file with no children.
					Assert.Equal(3, list.Items.Count);
					Assert.Equal(Path.GetFileName(reported), list.Items[0].Text);
					Assert.Equal("1", list.Items[0].SubItems[1].Text);
					Assert.Contains("news.example.com", list.Items[1].Text);
					Assert.Equal("97.50", list.Items[1].SubItems[2].Text);
					Assert.Equal(completion.LastChecked, list.Items[1].SubItems[3].Text);
				}
			}
			finally {
				WebRequest.DefaultWebProxy = proxy;
			}
		}
	}

	[Fact]
	public void FinishedCheckIsReportedToTheService() {
		byte[] posted = null;
		using (LoopbackServer service = new LoopbackServer(stream => LoopbackServer.ServeHttp(stream, (line, body) => {
			posted = body;
			return Encoding.ASCII.GetBytes("OK");
		}))) {
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + service.Port + "/");
			try {
				string error = string.Empty;
				InfoWrapper info = new InfoWrapper { completion = 88.5f, hash = "abc", mainServer = "news.example.com", fillServers = "fill.example.com" };
				// With the server answering "OK", SendInfo is expected to succeed; the captured
				// body is then decoded back into an InfoWrapper.
				Assert.True(CheckService.SendInfo(info, ref error));
				InfoWrapper received = FromJson<InfoWrapper>(posted);
				Assert.Equal("abc", received.hash);
				Assert.Equal(88.5f, received.completion);
				Assert.Equal("fill.example.com", received.fillServers);
			}
			finally {
				WebRequest.DefaultWebProxy = proxy;
			}
		}
	}

	[Fact]
	public void LastCheckedCountsBackFromNowOrReportsAnError() {
		// A lastcheck of "1:30:00" means one hour and thirty minutes before now. The text is short
		// date, a comma, then short time, and the assertion accepts that minute or the one before.
		DateTime expected = DateTime.Now.AddHours(-1).AddMinutes(-30);
		string text = new NZBCompletionInfo("50.00", "news.example.com", "", "1:30:00").LastChecked;
		Assert.True(text == expected.ToShortDateString() + "," + expected.ToShortTimeString()
			|| text == expected.AddMinutes(-1).ToShortDateString() + "," + expected.AddMinutes(-1).ToShortTimeString(), text);
		// A lastcheck not in hours:minutes:seconds form gives "Error".
		Assert.Equal("Error", new NZBCompletionInfo(new NZBCheck { lastcheck = "90 minutes" }).LastChecked);
	}

	[Fact]
	public void FileHashIsKnownForAFileAndEmptyForAMissingOne() {
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "known file\n");
		Assert.Equal("d1db68b1835bfc809eb6bf95d3be05b06c85db108da44c90b6d2ae5dbcc5e16b9e5287877945929a9a3819376639053a", CheckService.ComputeFileHash(path));
		// A path that does not exist gives an empty string.
		Assert.Equal(string.Empty, CheckService.ComputeFileHash(path + ".missing"));
	}
}
