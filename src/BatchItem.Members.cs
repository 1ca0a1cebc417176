internal sealed partial class BatchItem {
	public void SetFilename(string filename) {
		statusWindow = filename;
	}

	public string GetFilename() {
		return statusWindow;
	}

	public void SetStats(ProgressStats stats) {
		info = stats;
	}

	public ProgressStats GetStats() {
		return info;
	}
}
