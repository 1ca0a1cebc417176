internal sealed partial class BatchItem {

	private string fileName = string.Empty;
	/// <summary>
	/// It is allocated at construction, so its counters exist, all at zero, before any update.
	/// </summary>
	private ProgressStats stats = new ProgressStats();
	private NZBcc.ServerListboxItem server;

	public BatchItem() {
	}
}
