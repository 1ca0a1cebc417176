/*
 * Dialog whose OK button (button4) stays disabled while a one-second timer counts down from 6,
 * showing the remaining seconds on the button, unless SetCountingEnabled(false) runs first.
 * Clicking one of the three picture boxes shows a matching text resource in the read-only rich
 * text box. Each button below a picture starts a process from a resource string. Every button sets
 * DialogResult to OK, which closes the form when it is shown with ShowDialog.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.ComponentModel;
using System.Resources;
using System.Drawing;

public sealed class CountdownDialog : Form
{
    private IContainer components;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private PictureBox pictureBox3;
    private GroupBox groupBox1;
    private RichTextBox richTextBox1;
    private Button button1;
    private Button button2;
    private Button button3;
    private Label label1;
    private Button button4;
    private Label label2;
    private ResourceManager resourceManager = new ResourceManager(string.Empty, typeof(SyncNodeState).Assembly);
    private Timer timer = new Timer();
    /// <summary>
    /// Countdown start value: the first tick shows 5, and the sixth tick, about six seconds after
    /// Load, reaches 0 and enables button4.
    /// </summary>
    private int secondsRemaining = 6;
    private bool countingEnabled = true;

    /// <summary>
    /// Load reads the flag only once, so this must be called before the form loads to skip the
    /// timer. Passing false also enables button4 at once, while true leaves the button as it is.
    /// </summary>
    internal void SetCountingEnabled(bool enabled)
    {
        countingEnabled = enabled;
        if (!enabled)
        {
            button4.Enabled = true;
        }
    }

    public CountdownDialog()
    {
        InitializeComponent();
    }

    private void CountdownDialog_Load(object sender, EventArgs e)
    {
        // The timer is wired and started only here, so a dialog with counting disabled never ticks
        // and keeps the text set in the else branch.
        if (countingEnabled)
        {
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Interval = 1000;
            timer.Start();
        }
        else
        {
            button4.Text = StringResolver.ResolveString(838250934);
        }
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        // Starting from 6, ticks put 5, 4, 3, 2 and 1 on the button, and the tick that reaches 0
        // stops the timer so the count goes no lower.
        secondsRemaining--;
        if (secondsRemaining <= 0)
        {
            timer.Stop();
            Invoke(new Action(CountdownFinished));
        }
        else
        {
            Invoke(new System.Action(CountdownStep));
        }
    }

    internal void ShowSecondsRemaining()
    {
        // The resolved format string receives the current count as argument 0.
        button4.Text = string.Format(StringResolver.ResolveString(838251079), secondsRemaining);
    }

    internal void EnableOkButton()
    {
        button4.Text = StringResolver.ResolveString(838250934);
        button4.Enabled = true;
    }

    private void PictureBox1_Click(object sender, EventArgs e)
    {
        richTextBox1.Text = LocalizedResources.GetStringResource03();
    }

    private void PictureBox2_Click(object sender, EventArgs e)
    {
        richTextBox1.Text = LocalizedResources.GetStringResource05();
    }

    private void PictureBox3_Click(object sender, EventArgs e)
    {
        richTextBox1.Text = LocalizedResources.GetStringResource01();
    }

    private void Button4_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
    }

    private void Button1_Click(object sender, EventArgs e)
    {
        // Starts the process named by the resource string and then closes with OK, as button4
        // does.
        Process.Start(LocalizedResources.GetStringResource04());
        DialogResult = DialogResult.OK;
    }

    private void Button2_Click(object sender, EventArgs e)
    {
        Process.Start(LocalizedResources.GetStringResource06());
        DialogResult = DialogResult.OK;
    }

    private void Button3_Click(object sender, EventArgs e)
    {
        Process.Start(LocalizedResources.GetStringResource02());
        DialogResult = DialogResult.OK;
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
        ComponentResourceManager c = new ComponentResourceManager(typeof(CountdownDialog));
        pictureBox1 = new PictureBox();
        pictureBox2 = new PictureBox();
        pictureBox3 = new PictureBox();
        groupBox1 = new GroupBox();
        richTextBox1 = new RichTextBox();
        button1 = new Button();
        button2 = new Button();
        button3 = new Button();
        label1 = new Label();
        button4 = new Button();
        label2 = new Label();
        ((ISupportInitialize) pictureBox1).BeginInit();
        ((ISupportInitialize) pictureBox2).BeginInit();
        ((ISupportInitialize) pictureBox3).BeginInit();
        groupBox1.SuspendLayout();
        base.SuspendLayout();
        pictureBox1.ImageLocation = StringResolver.ResolveString(838251098);
        pictureBox1.Location = new Point(9, 50);
        pictureBox1.Name = StringResolver.ResolveString(838247346);
        pictureBox1.Size = new Size(250, 250);
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        pictureBox1.Click += new EventHandler(PictureBox1_Click);
        pictureBox2.ImageLocation = StringResolver.ResolveString(838251132);
        pictureBox2.Location = new Point(278, 50);
        pictureBox2.Name = StringResolver.ResolveString(838251045);
        pictureBox2.Size = new Size(250, 250);
        pictureBox2.TabIndex = 1;
        pictureBox2.TabStop = false;
        pictureBox2.Click += new EventHandler(PictureBox2_Click);
        pictureBox3.ImageLocation = StringResolver.ResolveString(838251067);
        pictureBox3.Location = new Point(0x221, 50);
        pictureBox3.Name = StringResolver.ResolveString(838238632);
        pictureBox3.Size = new Size(250, 250);
        pictureBox3.TabIndex = 2;
        pictureBox3.TabStop = false;
        pictureBox3.Click += new EventHandler(PictureBox3_Click);
        groupBox1.Controls.Add(richTextBox1);
        groupBox1.Location = new Point(11, 0x14f);
        groupBox1.Name = StringResolver.ResolveString(838239536);
        groupBox1.Size = new Size(786, 0x92);
        groupBox1.TabIndex = 6;
        groupBox1.TabStop = false;
        groupBox1.Text = StringResolver.ResolveString(838251224);
        richTextBox1.Cursor = Cursors.Default;
        richTextBox1.DetectUrls = false;
        richTextBox1.Location = new Point(6, 0x13);
        richTextBox1.Name = StringResolver.ResolveString(838251253);
        richTextBox1.ReadOnly = true;
        richTextBox1.Size = new Size(0x306, 0x77);
        richTextBox1.TabIndex = 0;
        richTextBox1.Text = string.Empty;
        button1.Location = new Point(9, 0x132);
        button1.Name = StringResolver.ResolveString(838238580);
        button1.Size = new Size(250, 0x17);
        button1.TabIndex = 7;
        button1.Text = StringResolver.ResolveString(838251146);
        button1.UseVisualStyleBackColor = true;
        button1.Click += new EventHandler(Button1_Click);
        button2.Location = new Point(278, 0x132);
        button2.Name = StringResolver.ResolveString(838238654);
        button2.Size = new Size(250, 0x17);
        button2.TabIndex = 8;
        button2.Text = StringResolver.ResolveString(838251170);
        button2.UseVisualStyleBackColor = true;
        button2.Click += new EventHandler(Button2_Click);
        button3.Location = new Point(0x221, 0x132);
        button3.Name = StringResolver.ResolveString(838251193);
        button3.Size = new Size(250, 0x17);
        button3.TabIndex = 9;
        button3.Text = StringResolver.ResolveString(838251339);
        button3.UseVisualStyleBackColor = true;
        button3.Click += new EventHandler(Button3_Click);
        label1.AutoSize = true;
        label1.Font = new Font(StringResolver.ResolveString(838239515), 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        label1.Location = new Point(0x86, 0x10);
        label1.Name = StringResolver.ResolveString(838239641);
        label1.Size = new Size(0x229, 0x1f);
        label1.TabIndex = 10;
        label1.Text = StringResolver.ResolveString(838251358);
        button4.Enabled = false;
        button4.Location = new Point(0x15c, 0x1fb);
        button4.Name = StringResolver.ResolveString(838251282);
        button4.Size = new Size(0x74, 0x17);
        button4.TabIndex = 11;
        button4.Text = StringResolver.ResolveString(838251296);
        button4.UseVisualStyleBackColor = true;
        button4.Click += new EventHandler(Button4_Click);
        label2.AutoSize = true;
        label2.Location = new Point(0x1b, 0x1e4);
        label2.Name = StringResolver.ResolveString(838239738);
        label2.Size = new Size(0x2f1, 13);
        label2.TabIndex = 12;
        label2.Text = StringResolver.ResolveString(838251317);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x328, 0x21e);
        base.ControlBox = false;
        base.Controls.Add(label2);
        base.Controls.Add(button4);
        base.Controls.Add(label1);
        base.Controls.Add(button3);
        base.Controls.Add(button2);
        base.Controls.Add(button1);
        base.Controls.Add(groupBox1);
        base.Controls.Add(pictureBox3);
        base.Controls.Add(pictureBox2);
        base.Controls.Add(pictureBox1);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon) c.GetObject(StringResolver.ResolveString(838240424));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringResolver.ResolveString(838238792);
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResolver.ResolveString(838238792);
        base.TopMost = true;
        base.Load += new EventHandler(CountdownDialog_Load);
        ((ISupportInitialize) pictureBox1).EndInit();
        ((ISupportInitialize) pictureBox2).EndInit();
        ((ISupportInitialize) pictureBox3).EndInit();
        groupBox1.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private void CountdownFinished()
    {
        EnableOkButton();
    }

    private void CountdownStep()
    {
        ShowSecondsRemaining();
    }
}
