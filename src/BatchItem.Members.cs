internal sealed partial class BatchItem {
	/// <summary>
	/// Stores the name unchecked; GetFilename returns it as given, null included.
	/// </summary>
	public void SetFilename(string filename) {
		fileName = filename;
	}

	public string GetFilename() {
		return fileName;
	}

	public void SetStats(ProgressStats stats) {
		this.stats = stats;
	}

	public ProgressStats GetStats() {
		return stats;
	}
}
