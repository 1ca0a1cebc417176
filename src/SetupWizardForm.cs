/*
 * Runs a five-page setup wizard on a tab control, with Back and Next buttons that move a page
 * index and keep the tab selection in step with it. Next first checks the fields on the current
 * page and only then moves on. On the last page, Next sets the dialog result to OK. The Finish
 * button sets it to Cancel. The owner reads the entered values through the internal input fields
 * once the form closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

public sealed class SetupWizardForm : Form {
    /// <summary>
    /// Index of the page shown, kept equal to wizardTabs.SelectedIndex by the Back and Next
    /// handlers; it starts at 0, the first page.
    /// </summary>
    private int i_slide;
    private IContainer components;
    private RedrawSuppressTabControl wizardTabs;
    private TabPage tpageInfo;
    private TabPage tpageLogin;
    private TabPage tpageServer;
    private TabPage tpagePorts;
    private TabPage tpageComplete;
    private Button btnBack;
    private Button btnNext;
    private Button btnFinish;
    private PictureBox pbServerIcon;
    private Label lblHeaderInfo;
    private Label lblHeader;
    private Panel pnlSlide2;
    private Label lblPassword;
    private Label lblUsername;
    private Label lblLoginInfo;
    private Label lblHeaderText9;
    private PictureBox pbTopIcon9;
    private Label lblHostName;
    private Label lblServerName;
    private Label lblServerDetails;
    private Panel pnlSlide3;
    private Label lblHeaderText7;
    private PictureBox pbTopIcon7;
    private Panel panel1;
    private Label lblHeaderText8;
    private PictureBox pbTopIcon8;
    private Label lblOptionInfo;
    private Label lblConnections;
    private Label lblConnectionsInfo;
    private Label lblPort;
    private Label lblPortInfo;
    private Label lblCompleteInfo;
    private Panel panel8;
    private Label lblHeaderText11;
    private PictureBox pbTopIcon11;
    /// <summary>
    /// These inputs are internal so that the code that opens the wizard can read the entered login,
    /// server, port, connection and SSL values.
    /// </summary>
    internal TextBox PasswordBox;
    internal TextBox UserNameBox;
    internal TextBox HostNameBox;
    internal TextBox ServerNameBox;
    internal CheckBox SslCheck;
    internal NumericUpDown PortNumeric;
    internal NumericUpDown ConnectionsNumeric;

    public SetupWizardForm() {
        InitializeComponent();
    }

    private void btnNext_Click(object sender, EventArgs e) {
        // With five pages, index 4 is the last page; 4 + 1 == 5 ends the wizard with OK instead of
        // moving on.
        if (i_slide + 1 == wizardTabs.TabPages.Count) {
            base.DialogResult = DialogResult.OK;
        }
        else if (AllowedToContinue()) {
            btnBack.Enabled = true;
            if (i_slide == wizardTabs.TabPages.Count) {
                btnNext.Enabled = false;
            }
            else {
                wizardTabs.SelectedIndex = ++i_slide;
                // After moving on, the button caption changes on the last page; for example, going
                // from index 3 to 4 gives 4 + 1 == 5.
                if (i_slide + 1 == wizardTabs.TabPages.Count) {
                    btnNext.Text = StringResolver.ResolveString(838252333);
                }
                else {
                    btnNext.Text = StringResolver.ResolveString(838252344);
                }
            }
        }
    }

    private bool AllowedToContinue() {
        if (wizardTabs.SelectedTab == tpageLogin) {
            // Blank or whitespace-only credentials do not block the wizard outright. If the user
            // answers Yes to the prompt, the wizard moves on with them empty; any other answer
            // keeps the user on this page.
            if (UserNameBox.Text.Trim().Length == 0 || PasswordBox.Text.Trim().Length == 0) {
                DialogResult dialogResult = MessageBox.Show(this, StringResolver.ResolveString(838252485), StringResolver.ResolveString(838252434), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult != DialogResult.Yes) {
                    UserNameBox.Focus();
                    return false;
                }
            }
        }
        else if (wizardTabs.SelectedTab == tpageServer) {
            // Both the server name and the host name are required here; a whitespace-only entry
            // counts as empty.
            if (ServerNameBox.Text.Trim().Length == 0 || HostNameBox.Text.Trim().Length == 0) {
                MessageBox.Show(this, StringResolver.ResolveString(838252455), StringResolver.ResolveString(838252669), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ServerNameBox.Focus();
                return false;
            }
        }
        else if (wizardTabs.SelectedTab == tpagePorts) {
            PortNumeric.Validate();
            // This checks the shown text, not Value, so a numeric box whose text was cleared still
            // stops the wizard.
            if (string.IsNullOrEmpty(PortNumeric.Text) || string.IsNullOrEmpty(ConnectionsNumeric.Text)) {
                MessageBox.Show(this, StringResolver.ResolveString(838252562), StringResolver.ResolveString(838252747), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                PortNumeric.Focus();
                return false;
            }
        }
        return true;
    }

    private void btnBack_Click(object sender, EventArgs e) {
        btnNext.Enabled = true;
        // Going back always leaves the last page, so Next gets its normal caption again and is
        // enabled.
        btnNext.Text = StringResolver.ResolveString(838252344);
        if (i_slide == wizardTabs.TabPages.Count) {
            btnBack.Enabled = false;
            return;
        }
        wizardTabs.SelectedIndex = --i_slide;
        // At the first page there is nowhere to go back to.
        if (i_slide == 0) {
            btnBack.Enabled = false;
        }
    }

    private void btnFinish_Click(object sender, EventArgs e) {
        // When the form is shown modally, setting DialogResult closes it, so the caller sees
        // Cancel.
        base.DialogResult = DialogResult.Cancel;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The port box is limited to 1..65534 and starts at 119; the connection
    /// count starts at 1 with a minimum of 1. The login boxes take at most 30 characters, and the
    /// password box masks what is typed with '*'.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SetupWizardForm));
        this.wizardTabs = new RedrawSuppressTabControl();
        this.tpageInfo = new TabPage();
        this.lblHeaderInfo = new Label();
        this.lblHeader = new Label();
        this.pbServerIcon = new PictureBox();
        this.tpageLogin = new TabPage();
        this.PasswordBox = new TextBox();
        this.UserNameBox = new TextBox();
        this.lblPassword = new Label();
        this.lblUsername = new Label();
        this.lblLoginInfo = new Label();
        this.pnlSlide2 = new Panel();
        this.lblHeaderText9 = new Label();
        this.pbTopIcon9 = new PictureBox();
        this.tpageServer = new TabPage();
        this.HostNameBox = new TextBox();
        this.ServerNameBox = new TextBox();
        this.lblHostName = new Label();
        this.lblServerName = new Label();
        this.lblServerDetails = new Label();
        this.pnlSlide3 = new Panel();
        this.lblHeaderText7 = new Label();
        this.pbTopIcon7 = new PictureBox();
        this.tpagePorts = new TabPage();
        this.SslCheck = new CheckBox();
        this.lblOptionInfo = new Label();
        this.PortNumeric = new NumericUpDown();
        this.ConnectionsNumeric = new NumericUpDown();
        this.lblConnections = new Label();
        this.lblConnectionsInfo = new Label();
        this.lblPort = new Label();
        this.lblPortInfo = new Label();
        this.panel1 = new Panel();
        this.lblHeaderText8 = new Label();
        this.pbTopIcon8 = new PictureBox();
        this.tpageComplete = new TabPage();
        this.lblCompleteInfo = new Label();
        this.panel8 = new Panel();
        this.lblHeaderText11 = new Label();
        this.pbTopIcon11 = new PictureBox();
        this.btnBack = new Button();
        this.btnNext = new Button();
        this.btnFinish = new Button();
        this.wizardTabs.SuspendLayout();
        this.tpageInfo.SuspendLayout();
        ((ISupportInitialize) this.pbServerIcon).BeginInit();
        this.tpageLogin.SuspendLayout();
        this.pnlSlide2.SuspendLayout();
        ((ISupportInitialize) this.pbTopIcon9).BeginInit();
        this.tpageServer.SuspendLayout();
        this.pnlSlide3.SuspendLayout();
        ((ISupportInitialize) this.pbTopIcon7).BeginInit();
        this.tpagePorts.SuspendLayout();
        ((ISupportInitialize) this.PortNumeric).BeginInit();
        ((ISupportInitialize) this.ConnectionsNumeric).BeginInit();
        this.panel1.SuspendLayout();
        ((ISupportInitialize) this.pbTopIcon8).BeginInit();
        this.tpageComplete.SuspendLayout();
        this.panel8.SuspendLayout();
        ((ISupportInitialize) this.pbTopIcon11).BeginInit();
        base.SuspendLayout();
        this.wizardTabs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.wizardTabs.Controls.Add(this.tpageInfo);
        this.wizardTabs.Controls.Add(this.tpageLogin);
        this.wizardTabs.Controls.Add(this.tpageServer);
        this.wizardTabs.Controls.Add(this.tpagePorts);
        this.wizardTabs.Controls.Add(this.tpageComplete);
        this.wizardTabs.Location = new Point(0, 0);
        this.wizardTabs.Name = StringResolver.ResolveString(838252760);
        this.wizardTabs.SelectedIndex = 0;
        this.wizardTabs.SetSuppressRedraw(false);
        this.wizardTabs.Size = new Size(526, 392);
        this.wizardTabs.TabIndex = 0;
        this.tpageInfo.Controls.Add(this.lblHeaderInfo);
        this.tpageInfo.Controls.Add(this.lblHeader);
        this.tpageInfo.Controls.Add(this.pbServerIcon);
        this.tpageInfo.Location = new Point(4, 0x16);
        this.tpageInfo.Name = StringResolver.ResolveString(838252780);
        this.tpageInfo.Padding = new System.Windows.Forms.Padding(3);
        this.tpageInfo.Size = new Size(0x206, 0x16e);
        this.tpageInfo.TabIndex = 0;
        this.tpageInfo.Text = StringResolver.ResolveString(838252780);
        this.tpageInfo.UseVisualStyleBackColor = true;
        this.lblHeaderInfo.AutoSize = true;
        this.lblHeaderInfo.Location = new Point(0xa7, 0x92);
        this.lblHeaderInfo.Name = StringResolver.ResolveString(838239738);
        this.lblHeaderInfo.Size = new Size(0x137, 0x34);
        this.lblHeaderInfo.TabIndex = 2;
        this.lblHeaderInfo.Text = resources.GetString(StringResolver.ResolveString(838245271));
        this.lblHeader.AutoSize = true;
        this.lblHeader.Font = new Font(StringResolver.ResolveString(838239515), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeader.Location = new Point(0xa5, 0x47);
        this.lblHeader.Name = StringResolver.ResolveString(838239641);
        this.lblHeader.Size = new Size(0x14f, 0x19);
        this.lblHeader.TabIndex = 1;
        this.lblHeader.Text = StringResolver.ResolveString(838252797);
        this.pbServerIcon.Image = LocalizedResources.GetImageResource18();
        this.pbServerIcon.Location = new Point(0, 0);
        this.pbServerIcon.Margin = new System.Windows.Forms.Padding(0);
        this.pbServerIcon.Name = StringResolver.ResolveString(838247346);
        this.pbServerIcon.Size = new Size(0x9e, 0x183);
        this.pbServerIcon.TabIndex = 0;
        this.pbServerIcon.TabStop = false;
        this.tpageLogin.BackColor = SystemColors.ControlLight;
        this.tpageLogin.Controls.Add(this.PasswordBox);
        this.tpageLogin.Controls.Add(this.UserNameBox);
        this.tpageLogin.Controls.Add(this.lblPassword);
        this.tpageLogin.Controls.Add(this.lblUsername);
        this.tpageLogin.Controls.Add(this.lblLoginInfo);
        this.tpageLogin.Controls.Add(this.pnlSlide2);
        this.tpageLogin.Location = new Point(4, 0x16);
        this.tpageLogin.Name = StringResolver.ResolveString(838252715);
        this.tpageLogin.Padding = new System.Windows.Forms.Padding(3);
        this.tpageLogin.Size = new Size(0x206, 0x16e);
        this.tpageLogin.TabIndex = 1;
        this.tpageLogin.Text = StringResolver.ResolveString(838252715);
        this.PasswordBox.Location = new Point(0x58, 0xf6);
        this.PasswordBox.MaxLength = 30;
        this.PasswordBox.Name = StringResolver.ResolveString(838252724);
        this.PasswordBox.PasswordChar = '*';
        this.PasswordBox.Size = new Size(0x98, 20);
        this.PasswordBox.TabIndex = 5;
        this.UserNameBox.Location = new Point(0x58, 200);
        this.UserNameBox.MaxLength = 30;
        this.UserNameBox.Name = StringResolver.ResolveString(838252874);
        this.UserNameBox.Size = new Size(0x98, 20);
        this.UserNameBox.TabIndex = 4;
        this.lblPassword.AutoSize = true;
        this.lblPassword.Location = new Point(19, 0xf9);
        this.lblPassword.Name = StringResolver.ResolveString(838239999);
        this.lblPassword.Size = new Size(0x35, 13);
        this.lblPassword.TabIndex = 3;
        this.lblPassword.Text = StringResolver.ResolveString(838252888);
        this.lblUsername.AutoSize = true;
        this.lblUsername.Location = new Point(17, 0xcb);
        this.lblUsername.Name = StringResolver.ResolveString(838239938);
        this.lblUsername.Size = new Size(0x37, 13);
        this.lblUsername.TabIndex = 2;
        this.lblUsername.Text = StringResolver.ResolveString(838252905);
        this.lblLoginInfo.AutoSize = true;
        this.lblLoginInfo.Location = new Point(17, 120);
        this.lblLoginInfo.Name = StringResolver.ResolveString(838239706);
        this.lblLoginInfo.Size = new Size(393, 52);
        this.lblLoginInfo.TabIndex = 1;
        this.lblLoginInfo.Text = resources.GetString(StringResolver.ResolveString(838252922));
        this.pnlSlide2.BackColor = SystemColors.Window;
        this.pnlSlide2.Controls.Add(this.lblHeaderText9);
        this.pnlSlide2.Controls.Add(this.pbTopIcon9);
        this.pnlSlide2.Location = new Point(0, 0);
        this.pnlSlide2.Name = StringResolver.ResolveString(838243844);
        this.pnlSlide2.Size = new Size(518, 100);
        this.pnlSlide2.TabIndex = 0;
        this.lblHeaderText9.AutoSize = true;
        this.lblHeaderText9.Font = new Font(StringResolver.ResolveString(838239515), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeaderText9.Location = new Point(12, 0x25);
        this.lblHeaderText9.Name = StringResolver.ResolveString(838239775);
        this.lblHeaderText9.Size = new Size(121, 0x19);
        this.lblHeaderText9.TabIndex = 1;
        this.lblHeaderText9.Text = StringResolver.ResolveString(838252808);
        this.pbTopIcon9.Image = (Image) resources.GetObject(StringResolver.ResolveString(838252830));
        this.pbTopIcon9.Location = new Point(0x1b7, 0x12);
        this.pbTopIcon9.Name = StringResolver.ResolveString(838251045);
        this.pbTopIcon9.Size = new Size(0x40, 0x40);
        this.pbTopIcon9.TabIndex = 0;
        this.pbTopIcon9.TabStop = false;
        this.tpageServer.BackColor = SystemColors.ControlLight;
        this.tpageServer.Controls.Add(this.HostNameBox);
        this.tpageServer.Controls.Add(this.ServerNameBox);
        this.tpageServer.Controls.Add(this.lblHostName);
        this.tpageServer.Controls.Add(this.lblServerName);
        this.tpageServer.Controls.Add(this.lblServerDetails);
        this.tpageServer.Controls.Add(this.pnlSlide3);
        this.tpageServer.Location = new Point(4, 0x16);
        this.tpageServer.Name = StringResolver.ResolveString(838252854);
        this.tpageServer.Size = new Size(0x206, 0x16e);
        this.tpageServer.TabIndex = 2;
        this.tpageServer.Text = StringResolver.ResolveString(838252854);
        this.HostNameBox.Location = new Point(96, 287);
        this.HostNameBox.Name = StringResolver.ResolveString(838252999);
        this.HostNameBox.Size = new Size(0xa4, 20);
        this.HostNameBox.TabIndex = 6;
        this.ServerNameBox.Location = new Point(96, 241);
        this.ServerNameBox.Name = StringResolver.ResolveString(838253013);
        this.ServerNameBox.Size = new Size(0xa4, 20);
        this.ServerNameBox.TabIndex = 5;
        this.lblHostName.AutoSize = true;
        this.lblHostName.Location = new Point(17, 290);
        this.lblHostName.Name = StringResolver.ResolveString(838240816);
        this.lblHostName.Size = new Size(55, 13);
        this.lblHostName.TabIndex = 4;
        this.lblHostName.Text = StringResolver.ResolveString(838253033);
        this.lblServerName.AutoSize = true;
        this.lblServerName.Location = new Point(17, 244);
        this.lblServerName.Name = StringResolver.ResolveString(838240063);
        this.lblServerName.Size = new Size(64, 13);
        this.lblServerName.TabIndex = 3;
        this.lblServerName.Text = StringResolver.ResolveString(838253050);
        this.lblServerDetails.AutoSize = true;
        this.lblServerDetails.Location = new Point(17, 124);
        this.lblServerDetails.Name = StringResolver.ResolveString(838240006);
        this.lblServerDetails.Size = new Size(425, 91);
        this.lblServerDetails.TabIndex = 2;
        this.lblServerDetails.Text = resources.GetString(StringResolver.ResolveString(838249092));
        this.pnlSlide3.BackColor = SystemColors.Window;
        this.pnlSlide3.Controls.Add(this.lblHeaderText7);
        this.pnlSlide3.Controls.Add(this.pbTopIcon7);
        this.pnlSlide3.Location = new Point(0, 0);
        this.pnlSlide3.Name = StringResolver.ResolveString(838252937);
        this.pnlSlide3.Size = new Size(518, 100);
        this.pnlSlide3.TabIndex = 1;
        this.lblHeaderText7.AutoSize = true;
        this.lblHeaderText7.Font = new Font(StringResolver.ResolveString(838239515), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeaderText7.Location = new Point(12, 0x25);
        this.lblHeaderText7.Name = StringResolver.ResolveString(838240095);
        this.lblHeaderText7.Size = new Size(220, 0x19);
        this.lblHeaderText7.TabIndex = 1;
        this.lblHeaderText7.Text = StringResolver.ResolveString(838252948);
        this.pbTopIcon7.Image = (Image) resources.GetObject(StringResolver.ResolveString(838238608));
        this.pbTopIcon7.Location = new Point(0x1b7, 0x12);
        this.pbTopIcon7.Name = StringResolver.ResolveString(838238632);
        this.pbTopIcon7.Size = new Size(0x40, 0x40);
        this.pbTopIcon7.TabIndex = 0;
        this.pbTopIcon7.TabStop = false;
        this.tpagePorts.BackColor = SystemColors.ControlLight;
        this.tpagePorts.Controls.Add(this.SslCheck);
        this.tpagePorts.Controls.Add(this.lblOptionInfo);
        this.tpagePorts.Controls.Add(this.PortNumeric);
        this.tpagePorts.Controls.Add(this.ConnectionsNumeric);
        this.tpagePorts.Controls.Add(this.lblConnections);
        this.tpagePorts.Controls.Add(this.lblConnectionsInfo);
        this.tpagePorts.Controls.Add(this.lblPort);
        this.tpagePorts.Controls.Add(this.lblPortInfo);
        this.tpagePorts.Controls.Add(this.panel1);
        this.tpagePorts.Location = new Point(4, 0x16);
        this.tpagePorts.Name = StringResolver.ResolveString(838252978);
        this.tpagePorts.Size = new Size(0x206, 0x16e);
        this.tpagePorts.TabIndex = 3;
        this.tpagePorts.Text = StringResolver.ResolveString(838252978);
        this.SslCheck.AutoSize = true;
        this.SslCheck.CheckAlign = ContentAlignment.MiddleRight;
        this.SslCheck.Location = new Point(11, 0x14f);
        this.SslCheck.Name = StringResolver.ResolveString(838253123);
        this.SslCheck.Size = new Size(0x58, 0x11);
        this.SslCheck.TabIndex = 12;
        this.SslCheck.Text = StringResolver.ResolveString(838253137);
        this.SslCheck.UseVisualStyleBackColor = true;
        this.lblOptionInfo.AutoSize = true;
        this.lblOptionInfo.Location = new Point(8, 271);
        this.lblOptionInfo.Name = StringResolver.ResolveString(838253158);
        this.lblOptionInfo.Size = new Size(363, 52);
        this.lblOptionInfo.TabIndex = 11;
        this.lblOptionInfo.Text = resources.GetString(StringResolver.ResolveString(838253168));
        this.PortNumeric.Location = new Point(95, 155);
        this.PortNumeric.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
        this.PortNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.PortNumeric.Name = StringResolver.ResolveString(838253061);
        this.PortNumeric.Size = new Size(76, 20);
        this.PortNumeric.TabIndex = 10;
        this.PortNumeric.TextAlign = HorizontalAlignment.Right;
        this.PortNumeric.Value = new decimal(new int[] { 119, 0, 0, 0 });
        this.ConnectionsNumeric.Location = new Point(95, 239);
        this.ConnectionsNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.ConnectionsNumeric.Name = StringResolver.ResolveString(838253086);
        this.ConnectionsNumeric.Size = new Size(76, 20);
        this.ConnectionsNumeric.TabIndex = 11;
        this.ConnectionsNumeric.TextAlign = HorizontalAlignment.Right;
        this.ConnectionsNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.lblConnections.AutoSize = true;
        this.lblConnections.Location = new Point(8, 241);
        this.lblConnections.Name = StringResolver.ResolveString(838253110);
        this.lblConnections.Size = new Size(66, 13);
        this.lblConnections.TabIndex = 8;
        this.lblConnections.Text = StringResolver.ResolveString(838253248);
        this.lblConnectionsInfo.AutoSize = true;
        this.lblConnectionsInfo.Location = new Point(8, 188);
        this.lblConnectionsInfo.Name = StringResolver.ResolveString(838240899);
        this.lblConnectionsInfo.Size = new Size(468, 39);
        this.lblConnectionsInfo.TabIndex = 6;
        this.lblConnectionsInfo.Text = resources.GetString(StringResolver.ResolveString(838253270));
        this.lblPort.AutoSize = true;
        this.lblPort.Location = new Point(8, 157);
        this.lblPort.Name = StringResolver.ResolveString(838240977);
        this.lblPort.Size = new Size(61, 13);
        this.lblPort.TabIndex = 4;
        this.lblPort.Text = StringResolver.ResolveString(838253291);
        this.lblPortInfo.AutoSize = true;
        this.lblPortInfo.Location = new Point(8, 117);
        this.lblPortInfo.Name = StringResolver.ResolveString(838240265);
        this.lblPortInfo.Size = new Size(368, 26);
        this.lblPortInfo.TabIndex = 3;
        this.lblPortInfo.Text = StringResolver.ResolveString(838253306);
        this.panel1.BackColor = SystemColors.Window;
        this.panel1.Controls.Add(this.lblHeaderText8);
        this.panel1.Controls.Add(this.pbTopIcon8);
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = StringResolver.ResolveString(838253432);
        this.panel1.Size = new Size(518, 100);
        this.panel1.TabIndex = 2;
        this.lblHeaderText8.AutoSize = true;
        this.lblHeaderText8.Font = new Font(StringResolver.ResolveString(838239515), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeaderText8.Location = new Point(12, 0x25);
        this.lblHeaderText8.Name = StringResolver.ResolveString(838240351);
        this.lblHeaderText8.Size = new Size(0x11f, 0x19);
        this.lblHeaderText8.TabIndex = 1;
        this.lblHeaderText8.Text = StringResolver.ResolveString(838253323);
        this.pbTopIcon8.Image = (Image) resources.GetObject(StringResolver.ResolveString(838253354));
        this.pbTopIcon8.Location = new Point(0x1b7, 0x12);
        this.pbTopIcon8.Name = StringResolver.ResolveString(838253506);
        this.pbTopIcon8.Size = new Size(0x40, 0x40);
        this.pbTopIcon8.TabIndex = 0;
        this.pbTopIcon8.TabStop = false;
        this.tpageComplete.BackColor = SystemColors.ControlLight;
        this.tpageComplete.Controls.Add(this.lblCompleteInfo);
        this.tpageComplete.Controls.Add(this.panel8);
        this.tpageComplete.Location = new Point(4, 0x16);
        this.tpageComplete.Name = StringResolver.ResolveString(838253520);
        this.tpageComplete.Size = new Size(0x206, 0x16e);
        this.tpageComplete.TabIndex = 4;
        this.tpageComplete.Text = StringResolver.ResolveString(838253520);
        this.lblCompleteInfo.AutoSize = true;
        this.lblCompleteInfo.Location = new Point(14, 119);
        this.lblCompleteInfo.Name = StringResolver.ResolveString(838253537);
        this.lblCompleteInfo.Size = new Size(444, 52);
        this.lblCompleteInfo.TabIndex = 4;
        this.lblCompleteInfo.Text = resources.GetString(StringResolver.ResolveString(838253555));
        this.panel8.BackColor = SystemColors.Window;
        this.panel8.Controls.Add(this.lblHeaderText11);
        this.panel8.Controls.Add(this.pbTopIcon11);
        this.panel8.Location = new Point(0, 0);
        this.panel8.Name = StringResolver.ResolveString(838253440);
        this.panel8.Size = new Size(518, 100);
        this.panel8.TabIndex = 3;
        this.lblHeaderText11.AutoSize = true;
        this.lblHeaderText11.Font = new Font(StringResolver.ResolveString(838239515), 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblHeaderText11.Location = new Point(12, 0x25);
        this.lblHeaderText11.Name = StringResolver.ResolveString(838253459);
        this.lblHeaderText11.Size = new Size(0x6d, 0x19);
        this.lblHeaderText11.TabIndex = 1;
        this.lblHeaderText11.Text = StringResolver.ResolveString(838253469);
        this.pbTopIcon11.Image = (Image) resources.GetObject(StringResolver.ResolveString(838253491));
        this.pbTopIcon11.Location = new Point(0x1b7, 0x12);
        this.pbTopIcon11.Name = StringResolver.ResolveString(838253643);
        this.pbTopIcon11.Size = new Size(0x40, 0x40);
        this.pbTopIcon11.TabIndex = 0;
        this.pbTopIcon11.TabStop = false;
        this.btnBack.Enabled = false;
        this.btnBack.Location = new Point(0xf0, 0x194);
        this.btnBack.Name = StringResolver.ResolveString(838238580);
        this.btnBack.Size = new Size(0x4b, 0x17);
        this.btnBack.TabIndex = 1;
        this.btnBack.Text = StringResolver.ResolveString(838253657);
        this.btnBack.UseVisualStyleBackColor = true;
        this.btnBack.Click += new EventHandler(this.btnBack_Click);
        this.btnNext.Location = new Point(0x141, 0x194);
        this.btnNext.Name = StringResolver.ResolveString(838238654);
        this.btnNext.Size = new Size(0x4b, 0x17);
        this.btnNext.TabIndex = 2;
        this.btnNext.Text = StringResolver.ResolveString(838252344);
        this.btnNext.UseVisualStyleBackColor = true;
        this.btnNext.Click += new EventHandler(this.btnNext_Click);
        this.btnFinish.Location = new Point(0x1b9, 0x194);
        this.btnFinish.Name = StringResolver.ResolveString(838251193);
        this.btnFinish.Size = new Size(0x4b, 0x17);
        this.btnFinish.TabIndex = 3;
        this.btnFinish.Text = StringResolver.ResolveString(838247795);
        this.btnFinish.UseVisualStyleBackColor = true;
        this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(522, 0x1b7);
        base.Controls.Add(this.btnFinish);
        base.Controls.Add(this.btnNext);
        base.Controls.Add(this.btnBack);
        base.Controls.Add(this.wizardTabs);
        base.Icon = (Icon) resources.GetObject(StringResolver.ResolveString(838240424));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.Name = StringResolver.ResolveString(838253670);
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResolver.ResolveString(838253685);
        this.wizardTabs.ResumeLayout(false);
        this.tpageInfo.ResumeLayout(false);
        this.tpageInfo.PerformLayout();
        ((ISupportInitialize) this.pbServerIcon).EndInit();
        this.tpageLogin.ResumeLayout(false);
        this.tpageLogin.PerformLayout();
        this.pnlSlide2.ResumeLayout(false);
        this.pnlSlide2.PerformLayout();
        ((ISupportInitialize) this.pbTopIcon9).EndInit();
        this.tpageServer.ResumeLayout(false);
        this.tpageServer.PerformLayout();
        this.pnlSlide3.ResumeLayout(false);
        this.pnlSlide3.PerformLayout();
        ((ISupportInitialize) this.pbTopIcon7).EndInit();
        this.tpagePorts.ResumeLayout(false);
        this.tpagePorts.PerformLayout();
        ((ISupportInitialize) this.PortNumeric).EndInit();
        ((ISupportInitialize) this.ConnectionsNumeric).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((ISupportInitialize) this.pbTopIcon8).EndInit();
        this.tpageComplete.ResumeLayout(false);
        this.tpageComplete.PerformLayout();
        this.panel8.ResumeLayout(false);
        this.panel8.PerformLayout();
        ((ISupportInitialize) this.pbTopIcon11).EndInit();
        base.ResumeLayout(false);
    }
}
