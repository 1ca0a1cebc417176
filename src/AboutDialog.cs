/*
 * Shows a fixed-size, centred about box with program information and a licence. Both texts come
 * from resources as raw markup and are reloaded as RTF so they display formatted. The only way out
 * is the agree button, which ends the dialog with an OK result.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;using System.Diagnostics;
using System.ComponentModel;

public sealed class AboutDialog : System.Windows.Forms.Form {
	public AboutDialog() {
		// This must run first because it creates both boxes and fills their Text from resources,
		// which the lines below read back.
		this.InitializeComponent();
		
		string licenceText = string.Empty;
		licenceText = this.licenceTextBox.Text;
		string infoText = string.Empty;
		infoText = infoTextBox.Text;
		
		System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
		System.IO.MemoryStream ms2 = new System.IO.MemoryStream();
		
		// Each text is written into its own memory stream and flushed so the writer's buffered
		// characters reach the stream. The stream is then rewound, because otherwise LoadFile
		// would start reading at the end. Loading as RichText makes the box interpret the markup
		// instead of showing it literally.
		System.IO.StreamWriter sw1 = new System.IO.StreamWriter(ms1);
		System.IO.StreamWriter sw2 = new System.IO.StreamWriter(ms2);
		
		sw1.Write(licenceText);
		sw2.Write(infoText);
		sw1.Flush();
		sw2.Flush();
		
		ms1.Position = 0;
		ms2.Position = 0;
		
		licenceTextBox.LoadFile(ms1,RichTextBoxStreamType.RichText);
		infoTextBox.LoadFile(ms2,RichTextBoxStreamType.RichText);
	}
	private void OpenWebsite(object sender, System.EventArgs e)
	{
		System.Diagnostics.Process.Start("http://www.author.example");
	}

	private void OnAgreeClick(object sender, System.EventArgs e)
	{
		// The control box is turned off, so this is the only way to close the dialog, and setting
		// DialogResult closes a form shown with ShowDialog.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
		this.infoGroupBox = new System.Windows.Forms.GroupBox();
		this.infoTextBox = new System.Windows.Forms.RichTextBox();
		this.licenceGroupBox = new System.Windows.Forms.GroupBox();
		this.agreeButton = new System.Windows.Forms.Button();
		this.licenceTextBox = new System.Windows.Forms.RichTextBox();
		this.infoGroupBox.SuspendLayout();
		this.licenceGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.infoGroupBox.Controls.Add(this.infoTextBox);
		this.infoGroupBox.Location = new System.Drawing.Point(12, 12);
		this.infoGroupBox.Name = "groupBox1";
		this.infoGroupBox.Size = new System.Drawing.Size(671, 159);
		this.infoGroupBox.TabIndex = 2;
		this.infoGroupBox.TabStop = false;
		this.infoGroupBox.Text = "Program information";
		// 
		// richTextBox1
		// 
		this.infoTextBox.Location = new System.Drawing.Point(6, 19);
		this.infoTextBox.Name = "richTextBox1";
		this.infoTextBox.ReadOnly = true;
		this.infoTextBox.Size = new System.Drawing.Size(659, 134);
		this.infoTextBox.TabIndex = 0;
		this.infoTextBox.Text = resources.GetString("richTextBox1.Text");
		// 
		// groupBox2
		// 
		this.licenceGroupBox.Controls.Add(this.agreeButton);
		this.licenceGroupBox.Controls.Add(this.licenceTextBox);
		this.licenceGroupBox.Location = new System.Drawing.Point(12, 177);
		this.licenceGroupBox.Name = "groupBox2";
		this.licenceGroupBox.Size = new System.Drawing.Size(671, 208);
		this.licenceGroupBox.TabIndex = 3;
		this.licenceGroupBox.TabStop = false;
		this.licenceGroupBox.Text = "Licence";
		// 
		// button1
		// 
		this.agreeButton.Location = new System.Drawing.Point(252, 179);
		this.agreeButton.Name = "button1";
		this.agreeButton.Size = new System.Drawing.Size(164, 23);
		this.agreeButton.TabIndex = 4;
		this.agreeButton.Text = "I understand and I agree";
		this.agreeButton.UseVisualStyleBackColor = true;
		this.agreeButton.Click += new System.EventHandler(this.OnAgreeClick);
		// 
		// richTextBox2
		// 
		this.licenceTextBox.AcceptsTab = true;
		this.licenceTextBox.Location = new System.Drawing.Point(6, 19);
		this.licenceTextBox.Name = "richTextBox2";
		this.licenceTextBox.ReadOnly = true;
		this.licenceTextBox.Size = new System.Drawing.Size(659, 154);
		this.licenceTextBox.TabIndex = 0;
		this.licenceTextBox.Text = resources.GetString("richTextBox2.Text");
		// 
		// InfoBox
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(695, 394);
		this.ControlBox = false;
		this.Controls.Add(this.licenceGroupBox);
		this.Controls.Add(this.infoGroupBox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "InfoBox";
		this.ShowIcon = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "About NZBcc...";
		this.infoGroupBox.ResumeLayout(false);
		this.licenceGroupBox.ResumeLayout(false);
		this.ResumeLayout(false);

	}





	#region UI controls


	
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox infoGroupBox;
	private System.Windows.Forms.RichTextBox infoTextBox;
	private System.Windows.Forms.GroupBox licenceGroupBox;
	private System.Windows.Forms.Button agreeButton;
	private System.Windows.Forms.RichTextBox licenceTextBox;
	#endregion
}
