/*
 * Holds a single ProgressInfo in a public field set by the constructor.
 */
using NZBcc;

public sealed class ResultWrapper
{
    public ProgressInfo Wrapped;

    public ResultWrapper(ProgressInfo s)
    {
        this.Wrapped = s;
    }
}
