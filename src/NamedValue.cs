/*
 * A name paired with an enabled flag that starts as true.
 */
using NZBcc;

public sealed class NamedValue
{
    public string Name;
    public bool Enabled = true;

    public NamedValue(string name)
    {
        this.Name = name;
    }
}
