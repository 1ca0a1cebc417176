/*
 * Holds one file entry from an NZB document: its name, date, poster, newsgroups and segments, plus
 * server maps, tree nodes, flags and counters. NzbParser fills the name, date, poster, groups,
 * segments, recovery flag and Index; the remaining members start empty, null or false.
 */
using System.Collections.Generic;

internal sealed class NzbFileInfo {
	internal System.Collections.Generic.Dictionary<string, string> Servers = new System.Collections.Generic.Dictionary<string, string>(5);
	internal System.Collections.Generic.Dictionary<string, string> FillServers = new System.Collections.Generic.Dictionary<string, string>(5);
	internal System.Collections.Generic.List<string> Groups = new System.Collections.Generic.List<string>(10);
	internal System.Collections.Generic.List<SyncNodeState> Segments = new System.Collections.Generic.List<SyncNodeState>(200);
	internal string FileName = string.Empty;
	internal System.Windows.Forms.TreeNode ServersNode;
	internal System.Windows.Forms.TreeNode Node;
	internal bool IsComplete;
	internal bool IsChecked;
	internal string Date = string.Empty;
	internal string Poster = string.Empty;
	internal bool HasRecoveryFiles;
	internal int Index;
	internal int FillServerCount;
	internal string Comment = string.Empty;

}
