/*
 * Wait window with a label, an image and a progress bar. The constructor switches the bar to
 * marquee style after InitializeComponent, so it animates continuously with no value to update. It
 * has no control box and shows a wait cursor.
 */
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;

public sealed class ProgressDialog : Form
{
    private IContainer components;
    private Label messageLabel;
    private PictureBox iconPictureBox;
    private ProgressBar progressBar;

    public ProgressDialog()
    {
        InitializeComponent();
        progressBar.Style = ProgressBarStyle.Marquee;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        messageLabel = new Label();
        iconPictureBox = new PictureBox();
        progressBar = new ProgressBar();
        ((ISupportInitialize) iconPictureBox).BeginInit();
        base.SuspendLayout();
        messageLabel.AutoSize = true;
        messageLabel.Font = new Font(StringResolver.ResolveString(838239515), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        messageLabel.Location = new Point(0x59, 13);
        messageLabel.Name = StringResolver.ResolveString(838239641);
        messageLabel.Size = new Size(0xf4, 0x10);
        messageLabel.TabIndex = 0;
        messageLabel.Text = StringResolver.ResolveString(838251615);
        iconPictureBox.Image = LocalizedResources.GetImageResource16();
        iconPictureBox.Location = new Point(13, 13);
        iconPictureBox.Name = StringResolver.ResolveString(838247346);
        iconPictureBox.Size = new Size(0x3d, 0x39);
        iconPictureBox.TabIndex = 1;
        iconPictureBox.TabStop = false;
        progressBar.Location = new Point(0x5c, 0x2e);
        progressBar.MarqueeAnimationSpeed = 5;
        progressBar.Name = StringResolver.ResolveString(838245285);
        progressBar.Size = new Size(0xee, 0x17);
        progressBar.TabIndex = 2;
        base.AutoScaleMode = AutoScaleMode.None;
        base.ClientSize = new Size(0x165, 0x52);
        base.ControlBox = false;
        base.Controls.Add(progressBar);
        base.Controls.Add(iconPictureBox);
        base.Controls.Add(messageLabel);
        base.Cursor = Cursors.WaitCursor;
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringResolver.ResolveString(838251533);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(838251560);
        ((ISupportInitialize) iconPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
