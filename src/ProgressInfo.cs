/*
 * Mutable progress record for a copy job, holding flags and counters plus a percentage derived
 * from bytes copied over total bytes.
 */
using System;

public sealed class ProgressInfo
{
    public string Label;
    public bool IsActive;
    public bool IsPaused;
    public bool IsComplete;
    public long StartOffset;
    public long TotalBytes;
    public int RetryCount;
    public long ElapsedTicks;
    public DateTime StartTime;
    public int SuccessCount;
    public int FailureCount;
    public int SkipCount;
    public long BytesCopied;

    public ProgressInfo() { }

    public double GetPercentComplete()
    {
        // Zero TotalBytes yields 0 rather than infinity or NaN, and for example 512 of 2048 bytes
        // gives 25.
        if (TotalBytes != 0)
            return ((double)BytesCopied) / TotalBytes * 100;
        else
            return 0;
    }
}
