/// <summary>
/// Plain holder for a name, done and total byte counts and a percentage; IsEnabled starts true.
/// </summary>
public sealed class TransferStats {
	public string Name;
	public long BytesDone;
	public long BytesTotal;
	public double Percent;
	public bool IsEnabled = true;
}
