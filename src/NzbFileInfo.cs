using System.Collections.Generic;

internal sealed class NzbFileInfo {
	internal System.Collections.Generic.Dictionary<string, string> Attributes = new System.Collections.Generic.Dictionary<string, string>(5);
	internal System.Collections.Generic.Dictionary<string, string> Metadata = new System.Collections.Generic.Dictionary<string, string>(5);
	internal System.Collections.Generic.List<string> Groups = new System.Collections.Generic.List<string>(10);
	internal System.Collections.Generic.List<SyncNodeState> Segments = new System.Collections.Generic.List<SyncNodeState>(200);
	internal string FileName = string.Empty;
	internal System.Windows.Forms.TreeNode ListNode;
	internal System.Windows.Forms.TreeNode ChildNode;
	internal bool IsSelected;
	internal bool IsExpanded;
	internal string Subject = string.Empty;
	internal string Poster = string.Empty;
	internal bool HasRecoveryFiles;
	internal int Index;
	internal int Priority;
	internal string Comment = string.Empty;

}
