/*
 * Exposes the protected ListBox methods RefreshItem and RefreshItems so other code can redraw
 * entries after their data changes.
 */
using System.Windows.Forms;

public sealed class RefreshableListBox : ListBox
{
    public RefreshableListBox()
    {

    }
    public void RefreshItemAt(int index)
    {
        base.RefreshItem(index);
    }
    public void RefreshAllItems()
    {
        base.RefreshItems();
    }

}
