/// <summary>
/// Pairs a readonly byte buffer with a ready flag that starts true.
/// </summary>
public sealed class ServerJob {
	public readonly byte[] Data;
	public bool IsReady = true;

	public ServerJob(byte[] data) {
		Data = data;
	}
}
