using System.Windows.Forms;

/// <summary>
/// Shows the product name, version, author and build date.
/// </summary>
public sealed partial class AboutForm : System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label copyrightLabel;
	private System.Windows.Forms.Label versionLabel;
	private System.Windows.Forms.Label authorLabel;
	private System.Windows.Forms.TextBox txtNewPassword;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnConnect;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.Button btnInfo;
	private System.Windows.Forms.Label lblCompiled;
	private System.Windows.Forms.Button btnAbout;


	public AboutForm() {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// This must follow InitializeComponent, which creates the labels written below. Each
		// format string is resolved at run time and takes one argument.
		this.Text = string.Format(StringResolver.ResolveString(838238279), GetProductTitle());
		copyrightLabel.Text = GetCopyrightText();
		versionLabel.Text = string.Format(StringResolver.ResolveString(838238295), GetVersionText());
		authorLabel.Text = GetAuthorText();
		this.lblCompiled.Text = string.Format(StringResolver.ResolveString(838238311), GetCompiledDate());
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
