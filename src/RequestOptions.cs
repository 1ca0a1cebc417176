/*
 * A message text plus a show-details flag, used as the argument of downloader log events.
 */
using NZBcc;

public sealed class RequestOptions
{
    public string Message = string.Empty;
    public bool ShowDetails = true;

    public RequestOptions()
    {

    }
}
