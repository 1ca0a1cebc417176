/*
 * The nested helpers that carry each worker event onto the UI thread. MainForm2 fills their fields
 * and runs one of their methods through Invoke; each hands on to the form member that updates the
 * tree, the result panel, the log or the file summary.
 */
using System.Linq;

public sealed partial class MainForm2 {
	public enum DownloadMode {
		None,
		Stat,
		Head
	}

	public enum ProcessState {
		Loading,
		Loaded,
		Failed
	}

	/// <summary>
	/// Shows every segment of a file that a worker is about to check as not yet checked.
	/// </summary>
	private static void showSegmentsUnchecked(NzbFileInfo file) {
		foreach (SyncNodeState segment in file.Segments) {
			SetNodeImage(segment.Node, 7);
		}
	}

	private sealed partial class ConnectWorker {
		public void Prepare() {
			showSegmentsUnchecked(worker.GetFile());
		}
	}

	private sealed partial class ProgressLogger {
		public void Write() {
			owner.appendLog(eventArgs);
		}
	}

	private sealed partial class ConnectionLogger {
		public void Update() {
			updateSegmentNode(eventArgs);
		}
	}

	private sealed partial class QueueStatistics {
		public void Apply() {
			owner.ShowFileSummary(totalSegments, totalFiles, segmentSizes.Sum());
		}
	}

	/// <summary>
	/// Result panel states: 0 not checked, 1 missing, 2 found on the main server, 3 found with the
	/// help of another server.
	/// </summary>
	private sealed partial class ConnectionRestarter {
		public void ShowProgress() {
			updateFileNode(eventArgs);
		}

		public void MarkMissing() {
			owner.updateResultPanel(worker.GetFile().Index, 1);
		}

		/// <summary>
		/// Logs the name of the file that was not found whole.
		/// </summary>
		public void ReportMissing() {
			owner.appendLog(new FileSelectedEventArgs { Title = eventArgs.Message });
		}

		public void MarkPrimary() {
			owner.updateResultPanel(worker.GetFile().Index, 2);
		}

		public void MarkFill() {
			owner.updateResultPanel(worker.GetFile().Index, 3);
		}

		public void PrepareNext() {
			showSegmentsUnchecked(worker.GetFile());
		}

		public void ShowStarted() {
			SetNodeImage(worker.GetFile().Node, 12);
		}
	}
}
