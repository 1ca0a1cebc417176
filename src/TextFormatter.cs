/// <summary>
/// Builds status texts: FormatLabel shows the speed with two decimals in the current culture, so
/// 1.5 gives 1.50, and Quote wraps the text in a processing message.
/// </summary>
internal sealed class TextFormatter
{
    internal static string FormatLabel(string fileName, string server, float speed)
    {
        return string.Format("Downloading {0} @ {1} - {2} Mb/s", fileName, server, speed.ToString("0.00"));
    }

    internal static string Quote(string text)
    {
        return "Processing " + text + " - Please wait...";
    }
}
