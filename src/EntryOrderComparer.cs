/*
 * Orders segment states ascending by their integer Number rather than NumberText, so segment 10
 * sorts after segment 9.
 */
using System.Collections.Generic;

public sealed class EntryOrderComparer : System.Collections.Generic.IComparer<SyncNodeState> {
	public int Compare(SyncNodeState x, SyncNodeState y)
	{
		return x.Number.CompareTo(y.Number);
	}
}
