using System;
using System.IO;
using System.Reflection;

public sealed partial class AboutForm {
	private void InitializeComponent() {
		this.copyrightLabel = new System.Windows.Forms.Label();
		this.versionLabel = new System.Windows.Forms.Label();
		this.authorLabel = new System.Windows.Forms.Label();
		this.lblCompiled = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// copyrightLabel
		// 
		this.copyrightLabel.AutoSize = true;
		this.copyrightLabel.Location = new System.Drawing.Point(12, 15);
		this.copyrightLabel.Name = "copyrightLabel";
		this.copyrightLabel.TabIndex = 0;
		// 
		// versionLabel
		// 
		this.versionLabel.AutoSize = true;
		this.versionLabel.Location = new System.Drawing.Point(12, 40);
		this.versionLabel.Name = "versionLabel";
		this.versionLabel.TabIndex = 1;
		// 
		// authorLabel
		// 
		this.authorLabel.AutoSize = true;
		this.authorLabel.Location = new System.Drawing.Point(12, 65);
		this.authorLabel.Name = "authorLabel";
		this.authorLabel.TabIndex = 2;
		// 
		// lblCompiled
		// 
		this.lblCompiled.AutoSize = true;
		this.lblCompiled.Location = new System.Drawing.Point(12, 90);
		this.lblCompiled.Name = "lblCompiled";
		this.lblCompiled.TabIndex = 3;
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(237, 120);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		// 
		// AboutForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(324, 155);
		this.Controls.Add(this.copyrightLabel);
		this.Controls.Add(this.versionLabel);
		this.Controls.Add(this.authorLabel);
		this.Controls.Add(this.lblCompiled);
		this.Controls.Add(this.btnOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private static T GetAttribute<T>() where T : Attribute {
		return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
	}

	private static string GetProductTitle() {
		AssemblyTitleAttribute title = GetAttribute<AssemblyTitleAttribute>();
		return title == null ? string.Empty : title.Title;
	}

	private static string GetCopyrightText() {
		AssemblyCopyrightAttribute copyright = GetAttribute<AssemblyCopyrightAttribute>();
		return copyright == null ? string.Empty : copyright.Copyright;
	}

	private static string GetVersionText() {
		return Assembly.GetExecutingAssembly().GetName().Version.ToString();
	}

	private static string GetAuthorText() {
		AssemblyCompanyAttribute company = GetAttribute<AssemblyCompanyAttribute>();
		return company == null ? string.Empty : company.Company;
	}

	private static DateTime GetCompiledDate() {
		return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
	}
}
