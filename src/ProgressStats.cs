/// <summary>
/// Plain holder of byte totals, speeds, elapsed ticks, period counts, article, segment and failure
/// counters and labels; every number starts at zero and Labels starts as an empty array, not null.
/// </summary>
internal sealed class ProgressStats {
	internal long SessionBytes;
	internal long TotalBytes;
	internal long LastBytes;
	internal float Speed;
	internal long ElapsedTicks;
	internal int DayCount;
	internal int WeekCount;
	internal int MonthCount;
	internal float AverageSpeed;
	internal int ArticleCount;
	internal int SegmentCount;
	internal int FailureCount;
	internal float PeakSpeed;
	internal float DaySpeed;
	internal float WeekSpeed;
	internal float MonthSpeed;
	internal float YearSpeed;
	internal float MaxSpeed;
	internal string[] Labels = new string[0];
	internal long MissingBytes;
	internal long PrimaryBytes;
	internal float PrimaryPercentage;
	internal long AvailableBytes;
	internal int FileCount;
	internal int IncompleteFiles;
	internal int CompleteFiles;
	internal float CompleteFilePercentage;
	internal int MissingSegments;
	internal int AvailableSegments;
	internal float AvailableSegmentPercentage;
	internal float PrimaryMissingShare;
	internal float AvailableMissingShare;
	internal float PrimaryShare;
	internal float AvailableShare;
	internal float AvailablePercentage;
	internal string[] Servers = new string[0];

	public ProgressStats() {
	}
}
