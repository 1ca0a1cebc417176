using System.Windows.Forms;

public sealed class SyncNodeState
{
    public SyncNodeState()
    {
    }

    internal long ByteCount = 0L;
    internal bool IsExpanded = false;
    internal TreeNode Node;
    internal bool IsChecked;
    internal string Title = string.Empty;
    internal string Path = string.Empty;
    internal int Depth;
    internal string Label = StringResolver.ResolveString(838249169);
    internal int Index;
}
