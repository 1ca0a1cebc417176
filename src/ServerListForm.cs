/*
 * The settings dialog: the list of news servers, each edited in a property grid, the check method,
 * server traversal, the NZB rewrite with its two output folders, and the community effort. The
 * options are kept in the program's settings; the servers in a file in the program's data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using NZBcc;

/// <summary>
/// The constructor builds the controls and loads the saved state into them. Closing with OK stores
/// the options and writes the servers file. Any other close reloads the saved state, so the same
/// instance can be shown again without stale edits.
/// </summary>
public sealed class ServerListForm : Form {
	private System.ComponentModel.IContainer components;
	private GroupBox serversGroupBox;
	internal RefreshableListBox serverListBox;
	private PropertyGrid serverPropertyGrid;
	private Button addButton;
	private Button removeButton;
	private Button defaultButton;
	private GroupBox checkGroupBox;
	private RadioButton statRadio;
	private RadioButton headRadio;
	private CheckBox traversalCheck;
	private CheckBox communityCheck;
	private GroupBox rewriteGroupBox;
	internal CheckBox rewriteCheck;
	private Label destinationLabel;
	internal TextBox destinationTextBox;
	private Label sourceLabel;
	internal TextBox sourceTextBox;
	private Button okButton;
	private Button cancelButton;

	/// <summary>
	/// The servers file lies in the program's data folder, named after the namespace of its classes,
	/// where NzbDownloadForm also writes its files.
	/// </summary>
	private static string ServersFile {
		get {
			// The path is rebuilt on each read, so SaveServers and LoadSettings always use the
			// same path. Only SaveServers creates the folder.
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(ServerListboxItem).Namespace), "servers.xml");
		}
	}

	public ServerListForm() {
		// LoadSettings writes into the controls, so it must run after InitializeComponent has
		// created them.
		InitializeComponent();
		LoadSettings();
	}

	internal MainForm2.DownloadMode GetDownloadMode() {
		// Stat wins if both radios are checked. If neither is, for example when both saved flags
		// are False, the result is None.
		if (statRadio.Checked) {
			return MainForm2.DownloadMode.Stat;
		}
		return headRadio.Checked ? MainForm2.DownloadMode.Head : MainForm2.DownloadMode.None;
	}

	/// <summary>
	/// Returns the settings of the server marked default, else those of the first server, else null.
	/// </summary>
	internal ServerSettings GetDefaultSettings() {
		ServerListboxItem[] items = GetServerItems();
		// The first item marked default in list order wins. With no item marked, the first server
		// is used, and an empty list gives null.
		foreach (ServerListboxItem item in items) {
			if (item.IsDeault) {
				return item.Settings;
			}
		}
		return items.Length > 0 ? items[0].Settings : null;
	}

	internal ServerListboxItem[] GetServerItems() {
		// Returns a copy of the list at this moment. Adding or removing servers later does not
		// change the array.
		ServerListboxItem[] items = new ServerListboxItem[serverListBox.Items.Count];
		serverListBox.Items.CopyTo(items, 0);
		return items;
	}

	internal bool IsServerTraversal() {
		return traversalCheck.Checked;
	}

	internal bool IsCommunityEffort() {
		return communityCheck.Checked;
	}

	internal void SaveServers() {
		// The folder does not exist before the first save. CreateDirectory does nothing when it
		// already exists.
		Directory.CreateDirectory(Path.GetDirectoryName(ServersFile));
		using (StreamWriter writer = new StreamWriter(ServersFile)) {
			new XmlSerializer(typeof(ServerListboxItem[])).Serialize(writer, GetServerItems());
		}
	}

	/// <summary>
	/// Shows the saved options and servers, dropping any change that was not confirmed with OK.
	/// </summary>
	private void LoadSettings() {
		NZBcc.Properties.Settings settings = NZBcc.Properties.Settings.Default;
		// The check method and the rewrite flag are stored as strings and go through ReadFlag.
		// Traversal and community are read as typed booleans.
		statRadio.Checked = ReadFlag("validationMethodStat");
		headRadio.Checked = ReadFlag("validationMethodHead");
		traversalCheck.Checked = settings.servertraversal;
		communityCheck.Checked = settings.communityeffort;
		rewriteCheck.Checked = ReadFlag("nzbrewrite");
		destinationTextBox.Text = settings.nzbfilepath;
		sourceTextBox.Text = settings.par2filepath;

		// Cleared first, so reloading after a cancelled close does not add the servers a second
		// time.
		serverListBox.Items.Clear();
		if (File.Exists(ServersFile)) {
			using (StreamReader reader = new StreamReader(ServersFile)) {
				foreach (ServerListboxItem item in (ServerListboxItem[])new XmlSerializer(typeof(ServerListboxItem[])).Deserialize(reader)) {
					// Links each loaded item's settings back to its item, as addButton_Click does
					// for a new one.
					item.Settings.SetListboxItem(item);
					serverListBox.Items.Add(item);
				}
			}
		}
		// The grid is blanked first so it stays empty when there is no server. Selecting index 0
		// raises SelectedIndexChanged, which fills the grid.
		serverPropertyGrid.SelectedObject = null;
		if (serverListBox.Items.Count > 0) {
			serverListBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Reads an option kept as "True" or "False". Under Mono, a setting saved while it still held its
	/// default value comes back empty on the next start; its default applies then.
	/// </summary>
	private static bool ReadFlag(string name) {
		NZBcc.Properties.Settings settings = NZBcc.Properties.Settings.Default;
		string value = (string)settings[name];
		// A stored "True" gives true. An empty string is replaced by the property's default before
		// parsing. Any other text makes bool.Parse throw FormatException.
		return bool.Parse(value.Length > 0 ? value : (string)settings.Properties[name].DefaultValue);
	}

	private void ServerListForm_FormClosing(object sender, FormClosingEventArgs e) {
		// Cancel, Escape or the title-bar close all land here. They discard every unconfirmed
		// change, servers included.
		if (this.DialogResult != DialogResult.OK) {
			LoadSettings();
			return;
		}
		NZBcc.Properties.Settings settings = NZBcc.Properties.Settings.Default;
		// Written back as "True" or "False", the form that ReadFlag parses.
		settings.validationMethodStat = statRadio.Checked.ToString();
		settings.validationMethodHead = headRadio.Checked.ToString();
		settings.servertraversal = traversalCheck.Checked;
		settings.communityeffort = communityCheck.Checked;
		settings.nzbrewrite = rewriteCheck.Checked.ToString();
		settings.nzbfilepath = destinationTextBox.Text;
		settings.par2filepath = sourceTextBox.Text;
		SaveServers();
	}

	private void addButton_Click(object sender, EventArgs e) {
		ServerListboxItem item = new ServerListboxItem();
		// Adding the item and selecting its returned index shows the new server's settings in the
		// grid at once.
		item.Name = "New server";
		item.Settings.SetListboxItem(item);
		serverListBox.SelectedIndex = serverListBox.Items.Add(item);
	}

	private void removeButton_Click(object sender, EventArgs e) {
		if (serverListBox.SelectedItem != null) {
			// Removing the default server leaves none marked, so GetDefaultSettings then falls
			// back to the first server.
			serverListBox.Items.Remove(serverListBox.SelectedItem);
		}
	}

	private void defaultButton_Click(object sender, EventArgs e) {
		ServerListboxItem selected = serverListBox.SelectedItem as ServerListboxItem;
		if (selected == null) {
			return;
		}
		foreach (ServerListboxItem item in serverListBox.Items) {
			// Afterwards exactly one item, the selected one, is the default.
			item.IsDeault = item == selected;
		}
		// Redraws every row so the "(default)" suffix leaves the old default and appears on the
		// new one.
		serverListBox.RefreshAllItems();
	}

	private void serverListBox_SelectedIndexChanged(object sender, EventArgs e) {
		ServerListboxItem selected = serverListBox.SelectedItem as ServerListboxItem;
		serverPropertyGrid.SelectedObject = selected == null ? null : selected.Settings;
	}

	private void serverListBox_Format(object sender, ListControlConvertEventArgs e) {
		ServerListboxItem item = (ServerListboxItem)e.ListItem;
		// A default server named News is shown as "News (default)". The stored name is unchanged.
		e.Value = item.IsDeault ? item + " (default)" : item.ToString();
	}

	private void serverPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
		if (serverListBox.SelectedIndex >= 0) {
			// Redraws only the selected row, so a renamed server shows its new text in the list.
			serverListBox.RefreshItemAt(serverListBox.SelectedIndex);
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.serversGroupBox = new GroupBox();
		this.serverListBox = new RefreshableListBox();
		this.serverPropertyGrid = new PropertyGrid();
		this.addButton = new Button();
		this.removeButton = new Button();
		this.defaultButton = new Button();
		this.checkGroupBox = new GroupBox();
		this.statRadio = new RadioButton();
		this.headRadio = new RadioButton();
		this.traversalCheck = new CheckBox();
		this.communityCheck = new CheckBox();
		this.rewriteGroupBox = new GroupBox();
		this.rewriteCheck = new CheckBox();
		this.destinationLabel = new Label();
		this.destinationTextBox = new TextBox();
		this.sourceLabel = new Label();
		this.sourceTextBox = new TextBox();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.serversGroupBox.SuspendLayout();
		this.checkGroupBox.SuspendLayout();
		this.rewriteGroupBox.SuspendLayout();
		this.SuspendLayout();
		//
		// serversGroupBox
		//
		this.serversGroupBox.Controls.Add(this.serverListBox);
		this.serversGroupBox.Controls.Add(this.addButton);
		this.serversGroupBox.Controls.Add(this.removeButton);
		this.serversGroupBox.Controls.Add(this.defaultButton);
		this.serversGroupBox.Controls.Add(this.serverPropertyGrid);
		this.serversGroupBox.Location = new System.Drawing.Point(12, 12);
		this.serversGroupBox.Name = "serversGroupBox";
		this.serversGroupBox.Size = new System.Drawing.Size(560, 260);
		this.serversGroupBox.TabIndex = 0;
		this.serversGroupBox.TabStop = false;
		this.serversGroupBox.Text = "News servers";
		//
		// serverListBox
		//
		this.serverListBox.FormattingEnabled = true;
		this.serverListBox.Location = new System.Drawing.Point(9, 19);
		this.serverListBox.Name = "serverListBox";
		this.serverListBox.Size = new System.Drawing.Size(180, 199);
		this.serverListBox.TabIndex = 0;
		this.serverListBox.SelectedIndexChanged += new EventHandler(this.serverListBox_SelectedIndexChanged);
		this.serverListBox.Format += new ListControlConvertEventHandler(this.serverListBox_Format);
		//
		// addButton
		//
		this.addButton.Location = new System.Drawing.Point(9, 228);
		this.addButton.Name = "addButton";
		this.addButton.Size = new System.Drawing.Size(55, 23);
		this.addButton.TabIndex = 1;
		this.addButton.Text = "Add";
		this.addButton.UseVisualStyleBackColor = true;
		this.addButton.Click += new EventHandler(this.addButton_Click);
		//
		// removeButton
		//
		this.removeButton.Location = new System.Drawing.Point(68, 228);
		this.removeButton.Name = "removeButton";
		this.removeButton.Size = new System.Drawing.Size(55, 23);
		this.removeButton.TabIndex = 2;
		this.removeButton.Text = "Remove";
		this.removeButton.UseVisualStyleBackColor = true;
		this.removeButton.Click += new EventHandler(this.removeButton_Click);
		//
		// defaultButton
		//
		this.defaultButton.Location = new System.Drawing.Point(127, 228);
		this.defaultButton.Name = "defaultButton";
		this.defaultButton.Size = new System.Drawing.Size(62, 23);
		this.defaultButton.TabIndex = 3;
		this.defaultButton.Text = "Default";
		this.defaultButton.UseVisualStyleBackColor = true;
		this.defaultButton.Click += new EventHandler(this.defaultButton_Click);
		//
		// serverPropertyGrid
		//
		this.serverPropertyGrid.Location = new System.Drawing.Point(198, 19);
		this.serverPropertyGrid.Name = "serverPropertyGrid";
		this.serverPropertyGrid.Size = new System.Drawing.Size(353, 232);
		this.serverPropertyGrid.TabIndex = 4;
		this.serverPropertyGrid.ToolbarVisible = false;
		this.serverPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.serverPropertyGrid_PropertyValueChanged);
		//
		// checkGroupBox
		//
		this.checkGroupBox.Controls.Add(this.statRadio);
		this.checkGroupBox.Controls.Add(this.headRadio);
		this.checkGroupBox.Controls.Add(this.traversalCheck);
		this.checkGroupBox.Controls.Add(this.communityCheck);
		this.checkGroupBox.Location = new System.Drawing.Point(12, 278);
		this.checkGroupBox.Name = "checkGroupBox";
		this.checkGroupBox.Size = new System.Drawing.Size(275, 115);
		this.checkGroupBox.TabIndex = 1;
		this.checkGroupBox.TabStop = false;
		this.checkGroupBox.Text = "Check method";
		//
		// statRadio
		//
		this.statRadio.AutoSize = true;
		this.statRadio.Location = new System.Drawing.Point(9, 19);
		this.statRadio.Name = "statRadio";
		this.statRadio.TabIndex = 0;
		this.statRadio.Text = "STAT (faster)";
		this.statRadio.UseVisualStyleBackColor = true;
		//
		// headRadio
		//
		this.headRadio.AutoSize = true;
		this.headRadio.Location = new System.Drawing.Point(130, 19);
		this.headRadio.Name = "headRadio";
		this.headRadio.TabIndex = 1;
		this.headRadio.Text = "HEAD (safer)";
		this.headRadio.UseVisualStyleBackColor = true;
		//
		// traversalCheck
		//
		this.traversalCheck.AutoSize = true;
		this.traversalCheck.Location = new System.Drawing.Point(9, 50);
		this.traversalCheck.Name = "traversalCheck";
		this.traversalCheck.TabIndex = 2;
		this.traversalCheck.Text = "Try the other servers for a missing segment";
		this.traversalCheck.UseVisualStyleBackColor = true;
		//
		// communityCheck
		//
		this.communityCheck.AutoSize = true;
		this.communityCheck.Location = new System.Drawing.Point(9, 80);
		this.communityCheck.Name = "communityCheck";
		this.communityCheck.TabIndex = 3;
		this.communityCheck.Text = "Community effort: share and ask completions";
		this.communityCheck.UseVisualStyleBackColor = true;
		//
		// rewriteGroupBox
		//
		this.rewriteGroupBox.Controls.Add(this.rewriteCheck);
		this.rewriteGroupBox.Controls.Add(this.destinationLabel);
		this.rewriteGroupBox.Controls.Add(this.destinationTextBox);
		this.rewriteGroupBox.Controls.Add(this.sourceLabel);
		this.rewriteGroupBox.Controls.Add(this.sourceTextBox);
		this.rewriteGroupBox.Location = new System.Drawing.Point(297, 278);
		this.rewriteGroupBox.Name = "rewriteGroupBox";
		this.rewriteGroupBox.Size = new System.Drawing.Size(275, 115);
		this.rewriteGroupBox.TabIndex = 2;
		this.rewriteGroupBox.TabStop = false;
		this.rewriteGroupBox.Text = "NZB rewrite";
		//
		// rewriteCheck
		//
		this.rewriteCheck.AutoSize = true;
		this.rewriteCheck.Location = new System.Drawing.Point(9, 19);
		this.rewriteCheck.Name = "rewriteCheck";
		this.rewriteCheck.TabIndex = 0;
		this.rewriteCheck.Text = "Rewrite the NZB files after a check";
		this.rewriteCheck.UseVisualStyleBackColor = true;
		//
		// destinationLabel
		//
		this.destinationLabel.AutoSize = true;
		this.destinationLabel.Location = new System.Drawing.Point(6, 53);
		this.destinationLabel.Name = "destinationLabel";
		this.destinationLabel.TabIndex = 1;
		this.destinationLabel.Text = "Files folder:";
		//
		// destinationTextBox
		//
		this.destinationTextBox.Location = new System.Drawing.Point(90, 50);
		this.destinationTextBox.Name = "destinationTextBox";
		this.destinationTextBox.Size = new System.Drawing.Size(175, 20);
		this.destinationTextBox.TabIndex = 2;
		//
		// sourceLabel
		//
		this.sourceLabel.AutoSize = true;
		this.sourceLabel.Location = new System.Drawing.Point(6, 83);
		this.sourceLabel.Name = "sourceLabel";
		this.sourceLabel.TabIndex = 3;
		this.sourceLabel.Text = "PAR2 folder:";
		//
		// sourceTextBox
		//
		this.sourceTextBox.Location = new System.Drawing.Point(90, 80);
		this.sourceTextBox.Name = "sourceTextBox";
		this.sourceTextBox.Size = new System.Drawing.Size(175, 20);
		this.sourceTextBox.TabIndex = 4;
		//
		// okButton
		//
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(416, 403);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 3;
		this.okButton.Text = "OK";
		this.okButton.UseVisualStyleBackColor = true;
		//
		// cancelButton
		//
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(497, 403);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 4;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.UseVisualStyleBackColor = true;
		//
		// ServerListForm
		//
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(584, 436);
		this.Controls.Add(this.serversGroupBox);
		this.Controls.Add(this.checkGroupBox);
		this.Controls.Add(this.rewriteGroupBox);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ServerListForm";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Settings";
		this.FormClosing += new FormClosingEventHandler(this.ServerListForm_FormClosing);
		this.serversGroupBox.ResumeLayout(false);
		this.checkGroupBox.ResumeLayout(false);
		this.checkGroupBox.PerformLayout();
		this.rewriteGroupBox.ResumeLayout(false);
		this.rewriteGroupBox.PerformLayout();
		this.ResumeLayout(false);
	}
}
