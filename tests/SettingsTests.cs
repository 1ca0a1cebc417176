/*
 * Servers and options are kept through ServerListForm. A server added to its list box is saved
 * with SaveServers and read back by a new ServerListForm. Options persist only when FormClosing
 * runs with DialogResult OK. Each test uses a fresh data folder, so the first form starts with no
 * servers.
 */
using System.Windows.Forms;
using NZBcc;
using Xunit;

public class SettingsTests {
	/// <summary>
	/// Adds a server the way MainForm2's form1_Shown does with the wizard's result.
	/// </summary>
	private static void AddServer(ServerListForm form, string name, string host) {
		ServerListboxItem lix = new ServerListboxItem();
		ServerSettings us = new ServerSettings();
		us.ServerName = name;
		us.HostName = host;
		us.Username = "user";
		us.Password = "secret";
		us.PortNumber = 563;
		us.MaxConnections = 8;
		us.EnableSSL = true;
		lix.Settings = us;
		// The link back from the settings to the list item is what GetListboxItem returns after a
		// reload.
		us.listboxItem = lix;
		form.serverListBox.Items.Add(lix);
	}

	[Fact]
	public void WizardServerIsSavedAndReadBackOnTheNextStart() {
		TestSupport.UseFreshDataFolder();
		using (SetupWizardForm wizard = new SetupWizardForm()) {
			wizard.UserNameBox.Text = "user";
			wizard.PasswordBox.Text = "secret";
			// The second box of the login page takes the password, so it hides what is typed.
			Assert.Equal('*', wizard.PasswordBox.PasswordChar);
			wizard.ServerNameBox.Text = "Main";
			wizard.HostNameBox.Text = "news.example.com";
			// Four Next clicks reach the last page without finishing. Back then Next returns to
			// it, and one more Next on the last page sets OK.
			for (int page = 0; page < 4; page++) {
				TestSupport.Call(wizard, "btnNext_Click", null, System.EventArgs.Empty);
			}
			Assert.Equal(DialogResult.None, wizard.DialogResult);
			TestSupport.Call(wizard, "btnBack_Click", null, System.EventArgs.Empty);
			TestSupport.Call(wizard, "btnNext_Click", null, System.EventArgs.Empty);
			TestSupport.Call(wizard, "btnNext_Click", null, System.EventArgs.Empty);
			Assert.Equal(DialogResult.OK, wizard.DialogResult);
		}

		// The wizard itself stores nothing; the server is added and saved through the server list.
		ServerListForm first = new ServerListForm();
		AddServer(first, "Main", "news.example.com");
		first.SaveServers();

		// A second form reads the saved servers back from disk, not from the first form.
		ServerListForm second = new ServerListForm();
		ServerListboxItem[] items = second.GetServerItems();
		Assert.Single(items);
		// The link from settings to list item is rebuilt on load.
		Assert.Same(items[0], items[0].Settings.GetListboxItem());
		ServerSettings read = second.GetDefaultSettings();
		Assert.Equal("Main", read.ServerName);
		Assert.Equal("news.example.com", read.HostName);
		Assert.Equal("user", read.Username);
		Assert.Equal("secret", read.Password);
		Assert.Equal(563, read.PortNumber);
		Assert.Equal(8, read.MaxConnections);
		Assert.True(read.EnableSSL);
	}

	[Fact]
	public void OptionsAndTheDefaultServerAreKeptByOkAndDroppedByCancel() {
		TestSupport.UseFreshDataFolder();
		ServerListForm form = new ServerListForm();
		AddServer(form, "Main", "news.example.com");
		AddServer(form, "Backup", "backup.example.com");
		form.serverListBox.SelectedIndex = 1;
		// The default button marks the selected server, index 1 ("Backup"), as the default.
		TestSupport.Call(form, "defaultButton_Click", null, System.EventArgs.Empty);
		TestSupport.Get<RadioButton>(form, "statRadio").Checked = true;
		TestSupport.Get<CheckBox>(form, "traversalCheck").Checked = false;
		TestSupport.Get<CheckBox>(form, "communityCheck").Checked = false;
		form.DialogResult = DialogResult.OK;
		TestSupport.Call(form, "ServerListForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));

		ServerListForm restarted = new ServerListForm();
		Assert.Equal(MainForm2.DownloadMode.Stat, restarted.GetDownloadMode());
		Assert.Equal("Backup", restarted.GetDefaultSettings().ServerName);
		Assert.False(restarted.IsServerTraversal());
		Assert.False(restarted.IsCommunityEffort());

		TestSupport.Get<RadioButton>(restarted, "headRadio").Checked = true;
		restarted.serverListBox.Items.Clear();
		restarted.DialogResult = DialogResult.Cancel;
		// After Cancel the form reports the saved values again: Stat mode and both servers,
		// despite the Head radio and the cleared list.
		TestSupport.Call(restarted, "ServerListForm_FormClosing", restarted, new FormClosingEventArgs(CloseReason.UserClosing, false));
		Assert.Equal(MainForm2.DownloadMode.Stat, restarted.GetDownloadMode());
		Assert.Equal(2, restarted.GetServerItems().Length);
	}

	[Fact]
	public void WithoutServersOrDefaultTheFirstOrNoneIsUsed() {
		TestSupport.UseFreshDataFolder();
		ServerListForm form = new ServerListForm();
		Assert.Empty(form.GetServerItems());
		// With no servers there is no default, so the result is null.
		Assert.Null(form.GetDefaultSettings());
		TestSupport.Get<RadioButton>(form, "headRadio").Checked = false;
		// With no mode radio checked, the download mode is None.
		Assert.Equal(MainForm2.DownloadMode.None, form.GetDownloadMode());

		AddServer(form, "Main", "news.example.com");
		AddServer(form, "Backup", "backup.example.com");
		// When no default was chosen, the first server in the list is used.
		Assert.Equal("Main", form.GetDefaultSettings().ServerName);
	}
}
