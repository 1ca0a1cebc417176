/*
 * Mutable holder linking a TreeNode to found and checked flags, a byte count, message and number
 * identifiers, a label and a server index.
 */
using System.Windows.Forms;

public sealed class SyncNodeState
{
    public SyncNodeState()
    {
    }

    internal long ByteCount = 0L;
    internal bool IsFound = false;
    internal TreeNode Node;
    internal bool IsChecked;
    internal string MessageId = string.Empty;
    internal string NumberText = string.Empty;
    internal int Number;
    internal string Label = StringResolver.ResolveString(838249169);
    internal int ServerIndex;
}
