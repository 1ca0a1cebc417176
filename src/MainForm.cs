/*
 * Lists NZB entries taken from grid rows in a tree view and checks their availability against a
 * remote service. LoadRows has to run first, since it fills both the tree and the entries list. A
 * check hashes each entry's file, sends one batch of requests with the chosen provider index, and
 * attaches the completion records that come back as children of the entry with the same hash.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;using System.Collections.Generic;
using BrightIdeasSoftware;using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Security.Cryptography;using System.Web;
using NZBcc;
public sealed class MainForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Holds the same RootNZB objects that were added to the tree; RunChecks builds its requests
	/// from this list.
	/// </summary>
	System.Collections.Generic.List<NZBcc.RootNZB> entries = new System.Collections.Generic.List<NZBcc.RootNZB>(50);
	public MainForm()
	{
		this.InitializeComponent();
		
		this.InitTree();
		// This selects the last provider item, so with the ten items defined below the index is 9
		// until the user changes it.
		providerComboBox.SelectedIndex = providerComboBox.Items.Count - 1;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.providerComboBox = new System.Windows.Forms.ComboBox();
		this.providerLabel = new System.Windows.Forms.Label();
		this.checkButton = new System.Windows.Forms.Button();
		this.closeButton = new System.Windows.Forms.Button();
		this.infoGroupBox = new System.Windows.Forms.GroupBox();
		this.infoLabel = new System.Windows.Forms.Label();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.resultsTree = new BrightIdeasSoftware.TreeListView();
		this.fileColumn = new BrightIdeasSoftware.OLVColumn();
		this.completionsColumn = new BrightIdeasSoftware.OLVColumn();
		this.ratioColumn = new BrightIdeasSoftware.OLVColumn();
		this.lastCheckColumn = new BrightIdeasSoftware.OLVColumn();
		this.infoGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.resultsTree)).BeginInit();
		this.SuspendLayout();
		// 
		// comboBox1
		// 
		this.providerComboBox.FormattingEnabled = true;
		this.providerComboBox.Items.AddRange(new object[] {
        "0 (UK)",
        "1 (France)",
        "2 (Canada)",
        "3 (Australia)",
        "4 (Romania)",
        "5 (Germany)",
        "6 (Spain)",
        "7 (Russia)",
        "8 (Brasil)",
        "9 (Not set)"});
		this.providerComboBox.Location = new System.Drawing.Point(162, 106);
		this.providerComboBox.Name = "comboBox1";
		this.providerComboBox.Size = new System.Drawing.Size(121, 21);
		this.providerComboBox.TabIndex = 1;
		// 
		// label1
		// 
		this.providerLabel.AutoSize = true;
		this.providerLabel.Location = new System.Drawing.Point(12, 109);
		this.providerLabel.Name = "label1";
		this.providerLabel.Size = new System.Drawing.Size(144, 13);
		this.providerLabel.TabIndex = 2;
		this.providerLabel.Text = "Select NZB Service Provider";
		// 
		// button1
		// 
		this.checkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.checkButton.Image = LocalizedResources.GetImageResource07();
		this.checkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.checkButton.Location = new System.Drawing.Point(12, 478);
		this.checkButton.Name = "button1";
		this.checkButton.Size = new System.Drawing.Size(144, 30);
		this.checkButton.TabIndex = 3;
		this.checkButton.Text = "Check availability";
		this.checkButton.UseVisualStyleBackColor = true;
		this.checkButton.Click += new System.EventHandler(this.OnCheckClick);
		// 
		// button2
		// 
		this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.closeButton.Location = new System.Drawing.Point(628, 478);
		this.closeButton.Name = "button2";
		this.closeButton.Size = new System.Drawing.Size(144, 30);
		this.closeButton.TabIndex = 4;
		this.closeButton.Text = "Close";
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
		// 
		// groupBox1
		// 
		this.infoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.infoGroupBox.BackColor = System.Drawing.SystemColors.Info;
		this.infoGroupBox.Controls.Add(this.infoLabel);
		this.infoGroupBox.Location = new System.Drawing.Point(15, 12);
		this.infoGroupBox.Name = "groupBox1";
		this.infoGroupBox.Size = new System.Drawing.Size(757, 80);
		this.infoGroupBox.TabIndex = 5;
		this.infoGroupBox.TabStop = false;
		this.infoGroupBox.Text = "Information";
		// 
		// label2
		// 
		this.infoLabel.AutoSize = true;
		this.infoLabel.Location = new System.Drawing.Point(7, 20);
		this.infoLabel.Name = "label2";
		this.infoLabel.Size = new System.Drawing.Size(746, 39);
		this.infoLabel.TabIndex = 0;
		this.infoLabel.Text = resources.GetString("label2.Text");
		// 
		// progressBar1
		// 
		this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.progressBar.Location = new System.Drawing.Point(12, 509);
		this.progressBar.Name = "progressBar1";
		this.progressBar.Size = new System.Drawing.Size(760, 10);
		this.progressBar.TabIndex = 6;
		// 
		// treeListView1
		// 
		this.resultsTree.AllColumns.Add(this.fileColumn);
		this.resultsTree.AllColumns.Add(this.completionsColumn);
		this.resultsTree.AllColumns.Add(this.ratioColumn);
		this.resultsTree.AllColumns.Add(this.lastCheckColumn);
		this.resultsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.resultsTree.CheckBoxes = false;
		this.resultsTree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.fileColumn,
        this.completionsColumn,
        this.ratioColumn,
        this.lastCheckColumn});
		this.resultsTree.EmptyListMsg = "File is not managed by NZBcc server!";
		this.resultsTree.GridLines = true;
		this.resultsTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.resultsTree.Location = new System.Drawing.Point(12, 137);
		this.resultsTree.MultiSelect = false;
		this.resultsTree.Name = "treeListView1";
		this.resultsTree.OwnerDraw = true;
		this.resultsTree.ShowGroups = false;
		this.resultsTree.Size = new System.Drawing.Size(760, 335);
		this.resultsTree.TabIndex = 7;
		this.resultsTree.UseCompatibleStateImageBehavior = false;
		this.resultsTree.View = System.Windows.Forms.View.Details;
		this.resultsTree.VirtualMode = true;
		// 
		// olvColumn1
		// 
		this.fileColumn.AspectName = "filename";
		this.fileColumn.Text = "File in download";
		this.fileColumn.Width = 280;
		// 
		// olvColumn2
		// 
		this.completionsColumn.AspectName = "completions.Count";
		this.completionsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.completionsColumn.Text = "Number of completions";
		this.completionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.completionsColumn.ToolTipText = "Irregular or incomplete downloads will be rejected!";
		this.completionsColumn.Width = 105;
		// 
		// olvColumn3
		// 
		this.ratioColumn.AspectName = "Completion";
		this.ratioColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.ratioColumn.Text = "Ratio";
		this.ratioColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.ratioColumn.ToolTipText = "Missing files vs total of parts";
		this.ratioColumn.Width = 75;
		// 
		// olvColumn4
		// 
		this.lastCheckColumn.AspectName = "LastChecked";
		this.lastCheckColumn.Sortable = false;
		this.lastCheckColumn.Text = "Last completion";
		this.lastCheckColumn.ToolTipText = "If file is not among the managed ones completion will always been 100%";
		this.lastCheckColumn.Width = 275;
		// 
		// frmAvailability
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(784, 522);
		this.Controls.Add(this.resultsTree);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.infoGroupBox);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.checkButton);
		this.Controls.Add(this.providerLabel);
		this.Controls.Add(this.providerComboBox);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmAvailability";
		this.Text = "QuaneRia - File Availability";
		this.infoGroupBox.ResumeLayout(false);
		this.infoGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.resultsTree)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}



	#region UI controls
	private void InitTree()
	{
		TreeListView.TreeRenderer renderer = this.resultsTree.TreeColumnRenderer;
		renderer.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
		// The cast in ChildrenGetter is valid because only RootNZB objects with at least one
		// completion report that they can expand.
		this.resultsTree.CanExpandGetter = x => (x is RootNZB && ((RootNZB)x).completions.Count>0);
		this.resultsTree.ChildrenGetter = delegate(object x) {
			RootNZB y = (RootNZB)x;
			return new ArrayList(y.completions.ToArray());
		};
	}
	
	#endregion
	internal void LoadRows(DataGridViewRowCollection rows)
	{
		this.resultsTree.ClearObjects();
		RootNZB entry;
		foreach (DataGridViewRow row in rows)
		{
			entry = new RootNZB();
			// Cell 1 supplies the file name shown in the first column, and the row's Tag supplies
			// the batch item whose file is hashed later.
			entry.filename = row.Cells[1].Value.ToString();
			entry.batchObject = row.Tag as BatchItem;
			this.resultsTree.AddObject(entry);
			entries.Add(entry);
		}
		
	}
	
	private void OnCheckClick(object sender, EventArgs e)
	{
		// Invoke runs RunChecks on the thread that owns the form, and when called from this click
		// handler it completes before the handler returns.
		Invoke(new Action(RunChecks));
	}
	
	internal void RunChecks()
	{
		checkButton.Enabled = false;
		progressBar.Style = ProgressBarStyle.Marquee;
		string error = string.Empty;
		FileCheck[] requests = new FileCheck[entries.Count];
		int t = 0;
		FileCheck request;
		foreach(RootNZB entry in entries)
		{
			request = new FileCheck();
			// The selected provider index is sent as goback, alongside a fixed api version and
			// command name.
			request.goback = providerComboBox.SelectedIndex; request.api=1; request.command = "nzbcheck";
			request.hash = CheckService.ComputeFileHash(entry.batchObject.GetFilename());
			// The hash is kept on the entry because results are matched back to entries by this
			// value, not by their position.
			entry.hash = request.hash;
			request.checks = new NZBCheck[]{};
			requests[t++] = request;
		}
		
		int found = 0;
		FileCheck[] results = CheckService.SendChecks(ref requests, ref error);
		if(results != null){
			
			foreach(RootNZB item in resultsTree.Objects)
			{
				// Completions are cleared first, so a repeated check replaces the earlier children
				// instead of adding to them.
				item.completions.Clear();
				for(int i=0;i<results.Length;i++)
				{
					// Only the first result with an equal hash is used; found counts completion
					// records across all entries, for example two entries with three and zero
					// checks give 3.
					if(results[i].hash == item.hash)
					{
						foreach(NZBCheck check in results[i].checks)
						{
							// The completion value is formatted with two decimals, so 0.5 shows as
							// "0.50".
							NZBCompletionInfo info = new NZBCompletionInfo(check.completion.ToString("0.00"), check.mainserver, check.fillservers, check.lastcheck);
							item.completions.Add(info);
							found++;
						}
						break;
					}
				}
				this.resultsTree.RefreshObjects(entries);
			}
		}
		progressBar.Style = ProgressBarStyle.Continuous;
		checkButton.Enabled = true;
		// A null result means the request failed and shows the error text, while found equal to 0
		// means no entry matched any record.
		if(results == null)
		{
			MessageBox.Show(this, error, "QuaneRia - Availability request failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		else if(found==0)
		{
			MessageBox.Show(this, "Seems like all files are missing from server", "QuaneRia - Availability request failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	#region UI controls


	
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ComboBox providerComboBox;
	private System.Windows.Forms.Label providerLabel;
	private System.Windows.Forms.Button checkButton;
	private System.Windows.Forms.Button closeButton;
	private System.Windows.Forms.GroupBox infoGroupBox;
	private System.Windows.Forms.Label infoLabel;
	private System.Windows.Forms.ProgressBar progressBar;
	private BrightIdeasSoftware.TreeListView resultsTree;
	private BrightIdeasSoftware.OLVColumn fileColumn;
	private BrightIdeasSoftware.OLVColumn completionsColumn;
	private BrightIdeasSoftware.OLVColumn ratioColumn;
	private BrightIdeasSoftware.OLVColumn lastCheckColumn;
	#endregion
}
