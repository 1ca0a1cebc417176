/*
 * Reads an NZB file that was decoded from an article and writes it out again under another name.
 */
using System.Collections.Generic;
using System.IO;

internal sealed class NzbDownload {
	public enum Verbosity {
		Low,
		High
	}

	private readonly string path;

	public Verbosity Verbose = Verbosity.Low;

	/// <summary>
	/// Raised for each file read, when Verbose is High.
	/// </summary>
	public event MessageEventHandler LogMessages;

	public NzbDownload(string path) {
		this.path = path;
	}

	/// <summary>
	/// Reads the file as an NZB. A file that is not XML, or lists no file, makes it throw.
	/// </summary>
	public void ProcessQueue() {
		List<NzbFileInfo> files = NzbParser.ParseNzb(path);
		if (files.Count == 0) {
			throw new InvalidDataException("The decoded file is not an NZB: it lists no file.");
		}
		if (Verbose == Verbosity.High && LogMessages != null) {
			foreach (NzbFileInfo file in files) {
				LogMessages(this, new RequestOptions { Message = file.FileName });
			}
		}
	}

	/// <summary>
	/// Writes the NZB that ProcessQueue read to the given path, as it was decoded.
	/// </summary>
	public void OutputFile(string outputPath) {
		File.Copy(path, outputPath, true);
	}

	/// <summary>
	/// Nothing stays open between the calls, so there is nothing to release.
	/// </summary>
	public void Close() {
	}
}
