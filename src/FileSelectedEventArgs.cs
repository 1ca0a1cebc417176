/// <summary>
/// Event data carrying a selected segment or file, an IsHandled flag, and message, title and
/// details texts that default to empty.
/// </summary>
public sealed class FileSelectedEventArgs : System.EventArgs {
	internal bool IsHandled;
	internal SyncNodeState Segment;
	internal NzbFileInfo File;
	internal string Message = string.Empty;
	internal string Title = string.Empty;
	internal string Details = string.Empty;
}
