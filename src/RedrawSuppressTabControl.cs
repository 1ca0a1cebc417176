/*
 * Tab control that answers window message 0x1328 with 1 and skips base handling while
 * suppressRedraw is false outside design mode, and otherwise passes every message to TabControl.
 */
using System.Windows.Forms;

public sealed class RedrawSuppressTabControl : TabControl
{
    private bool suppressRedraw;

    public bool GetSuppressRedraw()
    {
        return suppressRedraw;
    }

    public void SetSuppressRedraw(bool value)
    {
        suppressRedraw = value;
    }

    protected override void WndProc(ref Message m)
    {
        if ((!GetSuppressRedraw() && (m.Msg == 0x1328)) && !base.DesignMode)
        {
            m.Result = (System.IntPtr)1;
        }
        else
        {
            base.WndProc(ref m);
        }
    }
}
