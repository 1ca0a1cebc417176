using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one process-wide data folder and settings; the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class TestSupport {
	private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// Points the user's application data, where the program keeps its servers, and the folder of
	/// its settings at a new empty folder, and starts the settings anew, as on a new machine.
	/// </summary>
	internal static void UseFreshDataFolder() {
		string root = Path.Combine(Path.GetTempPath(), "checker-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(root);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
		typeof(NZBcc.Properties.Settings).GetField("defaultInstance", Any).SetValue(null, new NZBcc.Properties.Settings());
	}

	internal static object Call(object target, string name, params object[] args) {
		try {
			return target.GetType().GetMethod(name, Any).Invoke(target, args);
		}
		catch (TargetInvocationException e) {
			throw e.InnerException;
		}
	}

	internal static T Get<T>(object target, string name) {
		return (T)target.GetType().GetField(name, Any).GetValue(target);
	}

	internal static void Set(object target, string name, object value) {
		target.GetType().GetField(name, Any).SetValue(target, value);
	}

	/// <summary>
	/// Lets the UI thread handle what worker threads sent it until the condition holds.
	/// </summary>
	internal static void WaitFor(Func<bool> condition) {
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!condition() && DateTime.Now < end) {
			Application.DoEvents();
			Thread.Sleep(20);
		}
	}

	internal static string WriteTempFile(string text) {
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nzb");
		File.WriteAllText(path, text);
		return path;
	}

	internal const string TwoFileNzb = @"<?xml version=""1.0"" encoding=""utf-8""?>
<nzb xmlns=""http://www.newzbin.com/DTD/2003/nzb"">
  <file poster=""p@example.com"" date=""1"" subject=""Test [1/2] - &quot;movie.mkv&quot; yEnc (1/2)"">
    <groups><group>alt.binaries.test</group></groups>
    <segments>
      <segment bytes=""100"" number=""2"">second@example.com</segment>
      <segment bytes=""200"" number=""1"">first@example.com</segment>
    </segments>
  </file>
  <file poster=""p@example.com"" date=""1"" subject=""Test [2/2] - &quot;movie.nfo&quot; yEnc (1/1)"">
    <groups><group>alt.binaries.test</group></groups>
    <segments><segment bytes=""50"" number=""1"">nfo@example.com</segment></segments>
  </file>
</nzb>";
}

/// <summary>
/// A listener on 127.0.0.1 that hands each connection to the given handler on its own thread.
/// </summary>
internal sealed class LoopbackServer : IDisposable {
	private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

	internal LoopbackServer(Action<NetworkStream> handler) {
		listener.Start();
		new Thread(() => {
			try {
				while (true) {
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => {
						using (client) {
							try {
								handler(client.GetStream());
							}
							catch (IOException) {
							}
						}
					}) { IsBackground = true }.Start();
				}
			}
			catch (SocketException) {
			}
		}) { IsBackground = true }.Start();
	}

	internal int Port {
		get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	internal static string ReadLine(Stream stream) {
		StringBuilder line = new StringBuilder();
		for (int b = stream.ReadByte(); b != '\n' && b != -1; b = stream.ReadByte()) {
			line.Append((char)b);
		}
		return line.ToString().TrimEnd('\r');
	}

	internal static void WriteLine(Stream stream, string line) {
		byte[] data = Encoding.ASCII.GetBytes(line + "\r\n");
		stream.Write(data, 0, data.Length);
	}

	/// <summary>
	/// Serves one HTTP request: the reply gets the request line and the body, and returns the body
	/// to send back.
	/// </summary>
	internal static void ServeHttp(Stream stream, Func<string, byte[], byte[]> reply) {
		string requestLine = ReadLine(stream);
		int length = 0;
		for (string header = ReadLine(stream); header.Length > 0; header = ReadLine(stream)) {
			if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) {
				length = int.Parse(header.Substring(15).Trim());
			}
		}
		byte[] body = new byte[length];
		for (int read = 0; read < length; ) {
			read += stream.Read(body, read, length - read);
		}
		byte[] answer = reply(requestLine, body);
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(answer, 0, answer.Length);
	}

	public void Dispose() {
		listener.Stop();
	}
}
