internal sealed partial class BatchItem {

	private string statusWindow = string.Empty;
	/// <summary>
	/// It is allocated at construction, so its counters exist, all at zero, before any update.
	/// </summary>
	private ProgressStats info = new ProgressStats();
	private NZBcc.ServerListboxItem sc;

	public BatchItem() {
	}
}
